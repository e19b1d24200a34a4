/*
 * Checks start-up roles, camera activation and player movement through Program's helpers.
 * NetworkManager.Singleton and SceneManager.loadedScene are static and outlive each test, so each
 * start-up test sets them itself before asserting.
 */
using MLAPI;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

public class Tests
{
    [Fact]
    public void HostLoadsGameAsHost()
    {
        new Lobby().HostServer();
        new ServerLogic().Start();

        Assert.Equal("Game", SceneManager.loadedScene);
        Assert.True(NetworkManager.Singleton.IsHost);
    }

    [Fact]
    public void JoinStartsClient()
    {
        new Lobby().Client();
        new ServerLogic().Start();

        Assert.True(NetworkManager.Singleton.IsClient);
        Assert.False(NetworkManager.Singleton.IsHost);
    }

    [Fact]
    public void OnlyLocalCameraStaysOn()
    {
        Assert.True(StartCamera(true).gameObject.activeSelf);
        Assert.False(StartCamera(false).gameObject.activeSelf);
    }

    [Fact]
    public void RunStopsPastMaxSpeedAndTurns()
    {
        var player = Player();
        Frame(player, "-1,0");
        Frame(player, "-1,0");
        Frame(player, "-1,0");
        Frame(player, "-1,0");

        // Four left frames give -3, not -4, because speed grows no further once it is past
        // maxSpeed 2.
        Assert.Equal(-3f, player.rb.velocity.x);
        Assert.Equal(180f, player.Graphics.transform.localRotation.y);
        Frame(player, "1,0");
        Assert.Equal(0f, player.Graphics.transform.localRotation.y);

        // Once the player is not local, a left frame no longer turns it, so facing stays 0.
        player.IsLocalPlayer = false;
        Frame(player, "-1,0");
        Assert.Equal(0f, player.Graphics.transform.localRotation.y);
    }

    [Fact]
    public void JumpsOnceFromGround()
    {
        var player = Player();
        Frame(player, "0,1,Wall");
        Assert.Equal(0f, player.rb.velocity.y);
        Frame(player, "0,1,Ground");
        Assert.Equal(player.jumpForce, player.rb.velocity.y);
        Frame(player, "0,1,Wall");
        Frame(player, "0,0,Ground");
        // With no tag, a collision exit is sent, so vertical input no longer jumps. The stub has
        // no gravity, so y stays at jumpForce.
        Frame(player, "0,1");
        Assert.Equal(player.jumpForce, player.rb.velocity.y);
    }

    [Fact]
    public void AnimationFollowsMotion()
    {
        var player = Player();
        Frame(player, "0,0");
        Assert.Equal("Player_idle", player.anim.stateName);
        Frame(player, "1,0");
        Assert.Equal("Player_walk", player.anim.stateName);
        // Input drops to 0 while velocity remains, since the stub has no friction, so the slide
        // state is expected rather than idle.
        Frame(player, "0,0");
        Assert.Equal("Player_slide", player.anim.stateName);
    }
}
