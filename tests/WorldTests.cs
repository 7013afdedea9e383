/*
 * Sets up single world objects by hand and checks their reactions: a pressure button that only a
 * tagged box triggers, a glitch and the switches that remove it, a tile that blinks on a timer, a
 * patrolling enemy, a stomp that damages an enemy, and the platform counter label. Bodies are made
 * with chosen tags because the outcomes differ by the tag of the touching object.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : SceneTest
{
    /// <summary>
    /// Adds a Rigidbody2D on an object named and tagged with the given tag, to serve as the
    /// touching object for triggers.
    /// </summary>
    static Rigidbody2D Tagged(string tag)
    {
        var body = Inspector.Add<Rigidbody2D>(tag);
        body.tag = tag;
        return body;
    }

    [Fact]
    public void ABoxOnTheButtonOpensEveryDoorAndNothingElseDoes()
    {
        var button = Inspector.Add<Button>("Button");
        button.gameObject.AddComponent<Animator>();
        var doors = new[] { Inspector.Add<Door>("Door"), Inspector.Add<Door>("Door") };
        Run(FrameTime);

        Touch(button, Tagged("Player"));
        Run(FrameTime);
        // A player on the button leaves every door shown and the opening sound silent; only a box
        // hides the doors, plays the sound and sets the Animator's "Activated" flag.
        Assert.All(doors, door => Assert.True(door.thedoor.activeSelf));
        Assert.False(button.Opening.isPlaying);

        Touch(button, Tagged("Box"));
        Run(FrameTime);
        Assert.All(doors, door => Assert.False(door.thedoor.activeSelf));
        Assert.True(button.Opening.isPlaying);
        Assert.True(button.GetComponent<Animator>().GetBool("Activated"));
    }

    [Fact]
    public void GlitchSwitchesItsColliderAndTheSwitchButtonRemovesItOnce()
    {
        var glitch = Inspector.Add<Glitches>("Glitch");
        var universalSwitch = Inspector.Add<UniversalSwitch>("Switch");
        universalSwitch.gameObject.AddComponent<Animator>();
        universalSwitch.Glitch = glitch.gameObject;
        var button = Inspector.Add<UniversalSwitchButton>("SwitchButton");
        button.gameObject.AddComponent<Animator>();
        var player = Tagged("Player");
        Run(FrameTime);

        glitch.gameObject.SendMessage("SpikeOFF");
        Assert.False(glitch.GetComponent<Collider2D>().enabled);
        glitch.gameObject.SendMessage("SpikeON");
        Assert.True(glitch.GetComponent<Collider2D>().enabled);

        Touch(universalSwitch, player);
        Run(FrameTime);
        Assert.True(UniversalSwitch.Activated);
        // Activating the universal switch sets its static flag but leaves the glitch in place.
        Assert.True(glitch.gameObject);

        Touch(button, player);
        // The switch button turns its collider off within the touch, while the glitch it removes
        // is gone only after the next frame.
        Assert.False(button.theButtonBC.enabled);
        Assert.True(button.Button.isPlaying);
        Run(FrameTime);
        Assert.False(glitch.gameObject);
    }

    [Fact]
    public void TimedTileIsShownForOnTimeThenHiddenForOffTimeAndAgain()
    {
        var tile = Inspector.Add<ApperDisapperTile>("Tile");
        tile.onTime = 0.5f;
        tile.offTime = 0.25f;
        void AssertShown(bool shown)
        {
            Assert.Equal((shown, !shown, shown), (tile.theTile.activeSelf, tile.thefadedTile.activeSelf, tile.theTileBC.enabled));
        }

        Run(FrameTime);
        AssertShown(true);
        // The checks bracket each switch: the tile is still shown just before onTime ends, hidden
        // one frame later, and shown again once offTime has run out.
        Run(0.375f);
        AssertShown(true);
        Run(FrameTime);
        AssertShown(false);
        Run(FrameTime);
        AssertShown(false);
        Run(FrameTime);
        AssertShown(true);
    }

    [Fact]
    public void PatrolTurnsOncePastEachPoint()
    {
        var enemy = Inspector.Add<Patrolling>("Enemy");
        enemy.gameObject.AddComponent<Rigidbody2D>();
        enemy.LeftPoint = new GameObject("Left").transform;
        enemy.LeftPoint.position = new Vector3(-2f, 0f, 0f);
        enemy.RightPoint = new GameObject("Right").transform;
        enemy.RightPoint.position = new Vector3(2f, 0f, 0f);
        enemy.MoveSpeed = 3f;
        enemy.movingright = true;

        Run(FrameTime);
        Assert.Equal((3f, 1f), (enemy.enemyrigidbody.velocity.x, enemy.transform.localScale.x));
        // Setting the enemy just past the right point at x 2 turns it to -3 and a mirrored scale;
        // past the left point at x -2 it turns back.
        enemy.transform.position = new Vector3(2.5f, 0f, 0f);
        Run(FrameTime);
        Assert.Equal((-3f, -1f), (enemy.enemyrigidbody.velocity.x, enemy.transform.localScale.x));
        enemy.transform.position = new Vector3(-2.5f, 0f, 0f);
        Run(FrameTime);
        Assert.Equal((3f, 1f), (enemy.enemyrigidbody.velocity.x, enemy.transform.localScale.x));
    }

    [Fact]
    public void StompBouncesThePlayerAndRemovesTheEnemyAtNoHealth()
    {
        var feet = Inspector.Add<HurtEnemy>("Feet");
        feet.rb = feet.gameObject.AddComponent<Rigidbody2D>();
        feet.DamageToGive = 1;
        feet.jumphit = 8f;
        var enemy = Inspector.Add<EnemyManager>("Enemy");
        enemy.tag = "Enemy";
        enemy.HealthCount = 2;
        Run(FrameTime);

        feet.rb.velocity = new Vector2(2f, -5f);
        Touch(feet, enemy);
        Run(FrameTime);
        // A stomp keeps the x velocity of 2 and replaces the falling -5 with jumphit 8, and takes
        // DamageToGive 1 from health 2; the second stomp reaches 0 and destroys the enemy.
        Assert.Equal(new Vector2(2f, 8f), feet.rb.velocity);
        Assert.Equal(1, enemy.HealthCount);
        Assert.True(enemy.gameObject);

        Touch(feet, enemy);
        Run(FrameTime);
        Assert.False(enemy.gameObject);
        Assert.True(enemy.DeathSound.isPlaying);
    }

    [Fact]
    public void PlatformCounterLabelShowsItsValue()
    {
        var counter = Inspector.Add<PlatformSpawnerCounter>("PlatformCounter");
        counter.gameObject.AddComponent<Text>();
        PlatformSpawnerCounter.PlatformSpawnerValue = 3;

        Run(FrameTime);

        Assert.Equal("3", counter.GetComponent<Text>().text);
        // The counter value is static, so it is reset to keep it from reaching later tests.
        PlatformSpawnerCounter.PlatformSpawnerValue = 0;
    }
}
