// Stand-in for MLAPI: records how the game started, connects nothing
using UnityEngine;

namespace MLAPI
{
    public class NetworkBehaviour : MonoBehaviour
    {
        public bool IsLocalPlayer;
    }

    public class NetworkManager
    {
        public static NetworkManager Singleton = new();

        public bool IsHost;
        public bool IsClient;

        /// <summary>
        /// This only sets flags, while MLAPI's StartHost also starts a server and a client.
        /// </summary>
        public void StartHost()
        {
            IsHost = true;
            IsClient = true;
        }

        public void StartClient()
        {
            IsHost = false;
            IsClient = true;
        }
    }
}
