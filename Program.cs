/*
 * Drives the game's start-up and player movement from the command line. The first argument picks
 * hosting or joining, then ServerLogic.Start runs and the scene and role are printed. Each later
 * argument is one input frame, replayed in order on a single PlayerMovement whose animation state,
 * velocity and facing are printed after each frame.
 */
using System;
using MLAPI;
using UnityEngine;
using UnityEngine.SceneManagement;

// Any other first argument, or none, prints usage and exits with 1 before any frame runs.
switch (args.Length > 0 ? args[0] : "")
{
    case "host":
        new Lobby().HostServer();
        break;
    case "join":
        new Lobby().Client();
        break;
    default:
        Console.WriteLine("usage: host|join [H,V[,Tag]]...");
        return 1;
}

new ServerLogic().Start();
Console.WriteLine($"scene {SceneManager.loadedScene}, {(NetworkManager.Singleton.IsHost ? "host" : "client")}");

Console.WriteLine($"cameras on: local {StartCamera(true).gameObject.activeSelf}, other {StartCamera(false).gameObject.activeSelf}");

var player = Player();

foreach (var frame in args[1..])
{
    Frame(player, frame);
    Console.WriteLine($"{player.anim.stateName}, velocity ({player.rb.velocity.x}, {player.rb.velocity.y}), facing {player.Graphics.transform.localRotation.y}");
}

return 0;

public partial class Program
{
    public static Camera StartCamera(bool local)
    {
        var camera = new Camera { IsLocalPlayer = local };
        camera.SendMessage("Start");
        return camera;
    }

    public static PlayerMovement Player()
    {
        return new PlayerMovement { anim = new Animator(), rb = new Rigidbody2D(), Graphics = new GameObject(), acceleration = 50f, jumpForce = 5f, maxSpeed = 2f, IsLocalPlayer = true };
    }

    public static void Frame(PlayerMovement player, string frame)
    {
        // A frame with fewer than two values throws, and a third value marks contact with a
        // collider of that tag.
        var values = frame.Split(',');
        Input.axes["Horizontal"] = float.Parse(values[0]);
        Input.axes["Vertical"] = float.Parse(values[1]);

        var touching = values.Length > 2;
        player.SendMessage(touching ? "OnCollisionStay2D" : "OnCollisionExit2D", new Collision2D { collider = new Collider2D { tag = touching ? values[2] : "Ground" } });

        // Collision is sent first so that Update and FixedUpdate both see this frame's contact.
        player.SendMessage("Update");
        player.SendMessage("FixedUpdate");
    }
}
