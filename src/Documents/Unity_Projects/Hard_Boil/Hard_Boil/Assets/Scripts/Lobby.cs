using UnityEngine;
using UnityEngine.SceneManagement;

public class Lobby : MonoBehaviour
{
    // Key
    private readonly string connection = "Connection";

    /// <summary>
    ///     Packages Choice to Host and Loads the Game Scene
    /// </summary>
    public void HostServer()
    {
        SceneManager.LoadScene("Game");
        // ServerLogic reads this key in the Game scene: 0 hosts, 1 joins as client.
        PlayerPrefs.SetInt(connection, 0);
    }

    /// <summary>
    ///     Packages Choice to Client and Loads the Game Scene
    /// </summary>
    public void Client()
    {
        SceneManager.LoadScene("Game");
        PlayerPrefs.SetInt(connection, 1);
    }
}
