/*
 * Checks the player's movement in a built level: the on-screen run and stop calls, jumping by key
 * or button only while grounded, and riding a moving platform.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    [Fact]
    public void OnScreenButtonsRunThePlayerBothWaysAndStopIt()
    {
        var player = Level.Build("World 1-1").Player;
        Run(FrameTime);

        player.Moveright();
        Run(FrameTime);
        // Running right sets x velocity 4 and a facing scale of 1; running left mirrors both to -4
        // and -1.
        Assert.Equal((4f, 1f), (player.rb.velocity.x, player.transform.localScale.x));
        player.Moveleft();
        Run(FrameTime);
        Assert.Equal((-4f, -1f), (player.rb.velocity.x, player.transform.localScale.x));
        player.Notmoving();
        Run(FrameTime);
        Assert.Equal(0f, player.rb.velocity.x);
        Assert.True(player.isnotmoving);
    }

    [Fact]
    public void SpaceOrTheJumpButtonJumpsOnlyOnTheGround()
    {
        var player = Level.Build("World 1-1").Player;
        Run(FrameTime);

        Engine.Frame(FrameTime, KeyCode.Space);
        Run(FrameTime);
        Assert.Equal(10f, player.rb.velocity.y);

        player.rb.velocity = new Vector2(0f, 0f);
        player.Jump();
        Run(FrameTime);
        Assert.Equal(10f, player.rb.velocity.y);

        player.rb.velocity = new Vector2(0f, 0f);
        // Raised to y 3 the player is off the ground, so the same Jump call leaves vertical
        // velocity at 0 rather than 10.
        player.transform.position = new Vector3(0f, 3f, 0f);
        player.Jump();
        Run(FrameTime);
        Assert.Equal(0f, player.rb.velocity.y);
    }

    [Fact]
    public void PlayerRidesAPlatformItLandsOnTopOfUntilItLeaves()
    {
        var player = Level.Build("World 1-1").Player;
        var platform = new GameObject("Platform") { tag = "MovingPlatform" };
        platform.transform.position = new Vector3(0f, -0.5f, 0f);
        Run(FrameTime);

        player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(platform));
        // A platform only half a unit below the player at the origin is not taken as landed on; at
        // 1.5 below it becomes the parent until the collision ends.
        Assert.Null(player.transform.parent);

        platform.transform.position = new Vector3(0f, -1.5f, 0f);
        player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(platform));
        Assert.Same(platform.transform, player.transform.parent);

        player.gameObject.SendMessage("OnCollisionExit2D", new Collision2D(platform));
        Assert.Null(player.transform.parent);
    }
}
