/*
 * Tests of the end of a level, played on scenes built by Level.Build. Clear loads a scene and runs
 * one frame so the behaviours' Start methods can find each other. It then touches the hazard once
 * for each death wanted and touches the goal. Build gives the player one health and the hazard one
 * damage, so each touch of the hazard is one death. The assertions read back the success menu's
 * objects, the "wols" and "stat_lvl" PlayerPrefs keys the run saves, and the level select screen
 * built after NextLevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelEndTests : SceneTest
{
    /// <summary>Plays the loaded level: dies that many times on the hazard, then reaches the goal.</summary>
    static Level Clear(string scene, int deaths)
    {
        var level = Level.Build(scene);
        // Without this frame, no Start has run: HurtPlayer would have no LevelManager to call, and
        // LevelManager would have no MaxHealth to restore.
        Run(FrameTime);
        for (int i = 0; i < deaths; i++)
        {
            Touch(level.Hazard, level.Player);
        }
        Run(FrameTime);
        Touch(level.Goal, level.Player);
        return level;
    }

    [Fact]
    public void ClearingALevelStopsThePlayerShowsTheSuccessScreenAndSavesTheRun()
    {
        // "Wo" holds the current level's name. NextLevel saves it, but the first level is loaded
        // directly, so the test sets it by hand.
        PlayerPrefs.SetString("Wo", "World 1-1");
        var level = Clear("World 1-1", 1);

        Assert.False(level.Player.canMove);
        Assert.Equal(new Vector2(0f, 0f), level.Player.rb.velocity);
        Assert.False(level.Manager.LevelMusic.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("wols 1-1"));
        Assert.Equal(2, PlayerPrefs.GetInt("stat_lvl_1"));
        // The success screen comes one frame after the particle effect: at 1.5 seconds only the
        // effect is shown, and one more frame shows the screen.
        Run(1.5f);
        Assert.True(level.Success.theParticleEffect.activeSelf);
        Assert.False(level.Success.TheSuccessScreen.activeSelf);
        Run(FrameTime);
        Assert.True(level.Success.TheSuccessScreen.activeSelf);
        Run(FrameTime);
        Assert.Equal("1", level.Rank.DeathCounter.text);
    }

    [Fact]
    public void StarsFollowThisRunsDeathsAndTheBestIsKept()
    {
        // RightStar 0 and MiddleStar 2: 0 deaths give 3 stars, 1 or 2 give 2, more give 1. Each
        // level follows one that left other stars in the "star" pref.
        PlayerPrefs.SetString("Wo", "World 1-1");
        var level = Clear("World 1-1", 0);
        foreach (var (scene, deaths, stars, key) in new[] { ("World 1-2", 2, 2, "stat_lvl_2"), ("World 1-3", 3, 1, "stat_lvl_3"), ("World 1-4", 0, 3, "stat_lvl_4") })
        {
            level.Success.NextLevel(scene);
            level = Clear(scene, deaths);

            Assert.Equal(stars == 3, level.Success.theThridStar.activeSelf);
            Assert.Equal(stars >= 2, level.Success.theSecondStar.activeSelf);
            Assert.Equal(stars < 3, level.Success.theThridStarBlank.activeSelf);
            Assert.Equal(stars < 2, level.Success.theSecondStarBlank.activeSelf);
            Assert.Equal(stars, PlayerPrefs.GetInt(key));
        }

        level.Success.NextLevel("World 1-2");
        Clear("World 1-2", 3);
        Assert.Equal(2, PlayerPrefs.GetInt("stat_lvl_2"));
        // A worse rerun keeps the best stars but saves its own death count: 3 deaths are recorded
        // while stat_lvl_2 stays at 2.
        Assert.Equal(3, PlayerPrefs.GetInt("wols 1-2"));
    }

    [Fact]
    public void RestartedLevelSavesItsNextRun()
    {
        PlayerPrefs.SetString("Wo", "World 1-1");
        // Restart must clear SuccessMenu.Success, or the rerun's 3 deaths would not replace the
        // saved 0.
        Clear("World 1-1", 0).Success.Restart();

        Assert.False(SuccessMenu.Success);
        Clear("World 1-1", 3);
        Assert.Equal(3, PlayerPrefs.GetInt("wols 1-1"));
    }

    [Fact]
    public void NextLevelLoadsTheSceneAndSavesItsName()
    {
        var level = Clear("World 1-1", 0);

        level.Success.NextLevel("World 1-2");

        Assert.Equal("World 1-2", SceneManager.GetActiveScene().name);
        Assert.Equal("World 1-2", PlayerPrefs.GetString("Wo"));
        Assert.False(SuccessMenu.Success);
        // This goes through Object's bool operator: loading the next scene destroyed the player's
        // root object, so it reads as false.
        Assert.False(level.Player);
    }

    [Fact]
    public void LevelSelectShowsTheSavedRunsAndUnlocksTheNextLevel()
    {
        PlayerPrefs.SetString("Wo", "World 1-1");
        var level = Clear("World 1-1", 1);
        // The seeded level 5 adds to the totals: deaths 1 + 4 = 5 and stars 2 + 1 = 3.
        PlayerPrefs.SetInt("wols 2-1", 4);
        PlayerPrefs.SetInt("stat_lvl_5", 1);

        level.Success.NextLevel("Level Select");
        var select = LevelSelectScreen.Build();
        Run(FrameTime);

        Assert.Equal(("1", "2"), (select.Scores.lvl_1_deaths.text, select.Scores.lvl_1_stars.text));
        Assert.Equal(("4", "1"), (select.Scores.lvl_5_deaths.text, select.Scores.lvl_5_stars.text));
        Assert.Equal("Total Death:5", select.Scores.total_deaths.text);
        Assert.Equal("Total Stars:3", select.Scores.total_stars.text);
        // The goal's LevelToUnlock is "World 1-2", so only that selector is shown and the World
        // 1-3 one stays hidden.
        Assert.Equal(new[] { "level_2", "level_3", "level_4", "level_5", "level_6" }, select.ButtonsShown());
        Assert.True(select.World12.gameObject.activeSelf);
        Assert.False(select.World13.gameObject.activeSelf);
    }
}
