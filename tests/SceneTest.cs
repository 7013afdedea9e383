using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The tests share static state (PlayerPrefs, the scene, the game's static flags).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts in an empty scene with no prefs saved and no level cleared.</summary>
public abstract class SceneTest
{
    protected const float FrameTime = 0.125f;

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        SuccessMenu.Success = false;
        SceneManager.LoadScene("Test");
    }

    /// <summary>Runs frames of FrameTime for that many seconds.</summary>
    protected static void Run(float seconds)
    {
        for (float time = 0f; time < seconds; time += FrameTime)
        {
            Engine.Frame(FrameTime);
        }
    }

    /// <summary>The contact physics delivers when the other object enters the trigger.</summary>
    protected static void Touch(Component trigger, Component other)
    {
        trigger.gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
    }
}
