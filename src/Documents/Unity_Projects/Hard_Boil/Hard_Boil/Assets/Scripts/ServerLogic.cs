using MLAPI;
using UnityEngine;

public class ServerLogic : NetworkBehaviour
{
    // Key
    private readonly string connection = "Connection";

    /// <summary>
    ///     <para> Configures Connection if Host or Client</para>
    /// </summary>
    public void Start()
    {
        // Lobby sets this before loading the scene. GetInt returns 0 for a missing key, so that
        // case hosts. Any other value starts nothing.
        switch (PlayerPrefs.GetInt(connection))
        {
            case 0:
                Host();
                break;
            case 1:
                Client();
                break;
        }
    }

    /// <summary>
    ///     Hosts the Server and Starts the Game
    /// </summary>
    private void Host()
    {
        NetworkManager.Singleton.StartHost();
    }

    /// <summary>
    ///     Client to Connect to Server and Starts the Game
    /// </summary>
    private void Client()
    {
        NetworkManager.Singleton.StartClient();
    }
}
