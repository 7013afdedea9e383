// The start: does the Unity engine's part for one level, on the engine stand-in in stubs/. It builds
// the objects a "World 1-1" scene would hold, runs frames, moves the player by its velocity and
// delivers the contacts that physics would, then loads the level select. All it prints is what the
// game's own objects show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The objects of a level scene, with their inspector values.</summary>
public class Level
{
    public LevelManager Manager;
    public PlayerController Player;
    public DeathScore Deaths;
    public CheckPoint Checkpoint;
    public HurtPlayer Hazard;
    public LevelTransition Goal;
    public SuccessMenu Success;
    public RankManager Rank;

    /// <summary>Loads the scene and builds its objects; the next frame starts them.</summary>
    public static Level Build(string scene)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(scene);
        var level = new Level();
        level.Manager = Inspector.Add<LevelManager>("LevelManager");
        level.Manager.HealthCount = 1;
        level.Manager.LevelMusic.Play();

        var player = level.Player = Inspector.Add<PlayerController>("Player");
        player.tag = "Player";
        player.gameObject.AddComponent<Rigidbody2D>();
        player.gameObject.AddComponent<Animator>();
        player.moveSpeed = 4f;
        player.jumpSpeed = 10f;
        player.GroundCheckRadius = 0.75f;
        player.realGround = 1 << 8;
        player.groundCheck = new GameObject("GroundCheck").transform;
        player.groundCheck.position = new Vector3(0f, -0.5f, 0f);
        player.groundCheck.SetParent(player.transform);
        for (int x = 0; x <= 12; x++)
        {
            Inspector.Add<SpriteRenderer>("Ground", x, -1f).gameObject.layer = 8;
        }

        level.Deaths = Inspector.Add<DeathScore>("DeathScore");
        level.Deaths.gameObject.AddComponent<Text>();
        level.Checkpoint = Inspector.Add<CheckPoint>("CheckPoint", 3f);
        level.Checkpoint.gameObject.AddComponent<SpriteRenderer>();
        level.Hazard = Inspector.Add<HurtPlayer>("Spikes", 6f);
        level.Hazard.damageToGive = 1;
        level.Goal = Inspector.Add<LevelTransition>("Goal", 10f);
        level.Goal.LevelToUnlock = "World 1-2";
        level.Goal.victoryJingle = new AudioClip();

        level.Success = Inspector.Add<SuccessMenu>("SuccessMenu");
        level.Success.RightStar = 0;
        level.Success.MiddleStar = 2;
        level.Rank = level.Success.TheSuccessScreen.AddComponent<RankManager>();
        Inspector.Fill(level.Rank);
        return level;
    }
}

/// <summary>The objects of the level select scene.</summary>
public class LevelSelectScreen
{
    public Deathscore_And_Stars Scores;
    public LevelSelect World12, World13;

    public static LevelSelectScreen Build()
    {
        var screen = new LevelSelectScreen { Scores = Inspector.Add<Deathscore_And_Stars>("Deathscore_And_Stars") };
        screen.World12 = Inspector.Add<LevelSelect>("World 1-2");
        screen.World12.LevelToLoad = "World 1-2";
        screen.World13 = Inspector.Add<LevelSelect>("World 1-3");
        screen.World13.LevelToLoad = "World 1-3";
        return screen;
    }

    public IEnumerable<string> ButtonsShown() =>
        typeof(Deathscore_And_Stars).GetFields().Where(f => f.FieldType == typeof(GameObject) && ((GameObject)f.GetValue(Scores)).activeSelf).Select(f => f.Name);
}

/// <summary>What the editor's inspector does for a scene: places objects and sets their references.</summary>
public static class Inspector
{
    /// <summary>A new object at (x, y) with a collider and the component, its references filled.</summary>
    public static T Add<T>(string name, float x = 0f, float y = 0f) where T : Component, new()
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, 0f);
        gameObject.AddComponent<BoxCollider2D>();
        var component = gameObject.AddComponent<T>();
        Fill(component);
        return component;
    }

    /// <summary>Gives each empty GameObject, Text and AudioSource reference an object of its own, and each collider reference the object's collider.</summary>
    public static void Fill(Component component)
    {
        foreach (var field in component.GetType().GetFields().Where(f => f.GetValue(component) == null))
        {
            object value = field.FieldType == typeof(GameObject) ? new GameObject(field.Name)
                : field.FieldType == typeof(Text) ? new GameObject(field.Name).AddComponent<Text>()
                : field.FieldType == typeof(AudioSource) ? new GameObject(field.Name).AddComponent<AudioSource>()
                : field.FieldType == typeof(BoxCollider2D) ? component.GetComponent<BoxCollider2D>()
                : null;
            if (value != null) field.SetValue(component, value);
        }
    }
}

public static class Program
{
    public const float FrameTime = 0.125f;

    /// <summary>Runs frames of FrameTime for that many seconds.</summary>
    public static void Run(float seconds)
    {
        for (float time = 0f; time < seconds; time += FrameTime)
        {
            Engine.Frame(FrameTime);
        }
    }

    public static void Main()
    {
        PlayerPrefs.SetString("Wo", "World 1-1");
        var level = Level.Build("World 1-1");
        Engine.Frame(FrameTime);

        var touching = new HashSet<GameObject>();
        var respawnedAt = Vector3.zero;
        bool jumped = false;
        level.Player.Moveright();
        while (!SuccessMenu.Success)
        {
            var player = level.Player.transform.position;
            bool jump = !jumped && DeathScore.DeathValue == 1 && player.x >= level.Hazard.transform.position.x - 1.5f;
            jumped |= jump;
            Engine.Frame(FrameTime, jump ? new[] { KeyCode.Space } : new KeyCode[0]);
            int deaths = DeathScore.DeathValue;
            Physics(level, touching);
            if (DeathScore.DeathValue > deaths) respawnedAt = level.Player.transform.position;
        }
        level.Player.Notmoving();
        Run(2f);

        Console.WriteLine("Death label: " + level.Deaths.GetComponent<Text>().text);
        Console.WriteLine("Player after the respawn: " + respawnedAt);
        Console.WriteLine("Level music playing: " + level.Manager.LevelMusic.isPlaying);
        Console.WriteLine($"Success screen shown: {level.Success.TheSuccessScreen.activeSelf}, deaths on it: {level.Rank.DeathCounter.text}");
        Console.WriteLine($"Stars shown: second {level.Success.theSecondStar.activeSelf}, third {level.Success.theThridStar.activeSelf}");
        Console.WriteLine($"Saved: wols 1-1 = {PlayerPrefs.GetInt("wols 1-1")}, stat_lvl_1 = {PlayerPrefs.GetInt("stat_lvl_1")}, World 1-2 = {PlayerPrefs.GetInt("World 1-2")}");

        level.Success.NextLevel("Level Select");
        var select = LevelSelectScreen.Build();
        Engine.Frame(FrameTime);
        Console.WriteLine($"Level select: level 1 deaths {select.Scores.lvl_1_deaths.text}, stars {select.Scores.lvl_1_stars.text}; {select.Scores.total_deaths.text}; {select.Scores.total_stars.text}");
        Console.WriteLine("Level buttons shown: " + string.Join(", ", select.ButtonsShown()));
        Console.WriteLine($"Selector World 1-2 shown: {select.World12.gameObject.activeSelf}, World 1-3 shown: {select.World13.gameObject.activeSelf}");
    }

    /// <summary>
    /// The physics of one frame: moves the player by its velocity, under gravity, onto the ground at
    /// y 0, and delivers the trigger contacts that it enters.
    /// </summary>
    static void Physics(Level level, HashSet<GameObject> touching)
    {
        var body = level.Player.rb;
        var player = level.Player.transform;
        player.position = new Vector3(player.position.x + body.velocity.x * FrameTime, Math.Max(0f, player.position.y + body.velocity.y * FrameTime), 0f);
        body.velocity = new Vector2(body.velocity.x, player.position.y > 0f ? body.velocity.y - 32f * FrameTime : 0f);
        foreach (var trigger in new[] { level.Checkpoint.gameObject, level.Hazard.gameObject, level.Goal.gameObject })
        {
            var offset = trigger.transform.position - player.position;
            bool inside = trigger.GetComponent<Collider2D>().enabled && Math.Abs(offset.x) < 0.5f && Math.Abs(offset.y) < 1f;
            if (!inside) touching.Remove(trigger);
            else if (touching.Add(trigger)) trigger.SendMessage("OnTriggerEnter2D", level.Player.GetComponent<Collider2D>());
        }
    }
}
