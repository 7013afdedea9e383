/*
 * Drives a built level and the menu music through the shared scene harness: a hazard returns the
 * player to the checkpoint last touched and records the death, and one menu music object survives
 * scene loads until a stop component in a level pauses it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void HazardKillsThePlayerWhoComesBackAtTheCheckpointItTouched()
    {
        var level = Level.Build("World 1-1");
        Run(FrameTime);
        level.Player.transform.position = new Vector3(3f, 0f, 0f);
        // The checkpoint is touched at x 3 and the player then moved to x 6 with velocity (4, -2),
        // so the later asserts only pass if the hazard resets both.
        Touch(level.Checkpoint, level.Player);
        level.Player.transform.position = new Vector3(6f, 0f, 0f);
        level.Player.rb.velocity = new Vector2(4f, -2f);

        Touch(level.Hazard, level.Player);

        Assert.Equal(new Vector3(3f, 0f, 0f), level.Player.transform.position);
        Assert.Equal(new Vector2(0f, 0f), level.Player.rb.velocity);
        Assert.Equal(1, level.Manager.HealthCount);
        Run(FrameTime);
        Assert.Equal("1", level.Deaths.GetComponent<Text>().text);
        Assert.Equal(1, PlayerPrefs.GetInt("Death"));
    }

    [Fact]
    public void MusicMenuStopPausesTheMenuMusicKeptFromTheSceneBefore()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
        var music = Inspector.Add<MusicMenu>("MusicMenu").gameObject.AddComponent<AudioSource>();
        music.Play();
        Run(FrameTime);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
        var copy = Inspector.Add<MusicMenu>("MusicMenu");
        Run(FrameTime);
        Assert.False(copy);
        Assert.Same(music.gameObject, MusicMenu.Instance.gameObject);

        UnityEngine.SceneManagement.SceneManager.LoadScene("World 1-1");
        Inspector.Add<MusicMenuStop>("MusicMenuStop");
        Run(FrameTime);

        Assert.False(music.isPlaying);
        Object.Destroy(music.gameObject);
    }
}
