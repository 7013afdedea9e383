using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The tests share static state (PlayerPrefs, the scene, the game's static flags).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts in an empty scene with no prefs saved and no level cleared.</summary>
public abstract class SceneTest
{
    protected const float FrameTime = Program.FrameTime;

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        SuccessMenu.Success = false;
        SceneManager.LoadScene("Test");
    }

    protected static void Run(float seconds) => Program.Run(seconds);

    /// <summary>The contact physics delivers when the other object enters the trigger.</summary>
    protected static void Touch(Component trigger, Component other)
    {
        trigger.gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
    }
}
