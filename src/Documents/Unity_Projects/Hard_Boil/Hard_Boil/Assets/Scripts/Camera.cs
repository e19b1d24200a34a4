using MLAPI;
using UnityEngine;

public class Camera : NetworkBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Turn camera off if player is not local
        if (!IsLocalPlayer)
        {
            // Every spawned player carries a camera, so only the local player's stays on.
            gameObject.SetActive(false);
        }
    }
}
