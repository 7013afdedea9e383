/*
 * Exercises the menu-side components one at a time on objects added to an empty scene: the fading
 * and immediate scene loaders with the pref they both write, the two volume setters and their
 * mixers, the letter-by-letter dialogue, the text box fed by a touched NPC, and the mobile control
 * rig with its input scrollbar.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void FadeShowsTheTransitionThenLoadsTheLevelAfterASecondAndSceneTransitionLoadsAtOnce()
    {
        var fade = Inspector.Add<Fade>("Fade");
        fade.TransitionAnimation.SetActive(false);
        Run(FrameTime);

        fade.LoadNextLevel("World 1-1");
        Assert.Equal("World 1-1", PlayerPrefs.GetString("Wo"));
        Assert.True(fade.TransitionAnimation.activeSelf);
        // Fade stores the scene name under "Wo" at once but loads only after one second: one frame
        // short of that the scene is still "Test", and the next frame completes it.
        Run(1f - FrameTime);
        Assert.Equal("Test", SceneManager.GetActiveScene().name);
        Run(FrameTime);
        Assert.Equal("World 1-1", SceneManager.GetActiveScene().name);

        // SceneTransition, unlike Fade, loads and stores the name within the call, with no frame
        // run.
        Inspector.Add<SceneTransition>("SceneTransition").ChangingScene("Level Select");
        Assert.Equal("Level Select", SceneManager.GetActiveScene().name);
        Assert.Equal("Level Select", PlayerPrefs.GetString("Wo"));
    }

    [Fact]
    public void SoundSlidersReachTheirMixersExposedParameters()
    {
        var settings = Inspector.Add<SettingMenu>("Settings");
        settings.theMusicSetting = new AudioMixer();
        settings.theSoundSetting = new AudioMixer();

        settings.SetMusicVolume(-20f);
        settings.SetSoundVolume(-5f);

        Assert.True(settings.theMusicSetting.GetFloat("MusicSetting", out var music));
        Assert.True(settings.theSoundSetting.GetFloat("SoundSetting", out var sound));
        Assert.Equal((-20f, -5f), (music, sound));
        // The music mixer has no "SoundSetting" value, so each setter writes only to its own
        // mixer.
        Assert.False(settings.theMusicSetting.GetFloat("SoundSetting", out _));
    }

    [Fact]
    public void DialogueTypesASentenceALetterAFrameAndEndsAfterTheLast()
    {
        var manager = Inspector.Add<DialougeManager>("DialougeManager");
        var trigger = Inspector.Add<DialougeTrigger>("NPC");
        trigger.dialouge = new Dialouge { Seika = "Seika", sentences = new[] { "Hello", "Bye" } };
        trigger.ContinueButton.SetActive(false);
        Run(FrameTime);

        trigger.TriggerDialogue();
        // The speaker name appears in full and the first letter at once; each following frame adds
        // one letter, so one frame later "Hello" reads "He".
        Assert.Equal(("Seika", "H"), (manager.nameText.text, manager.dialougeText.text));
        Assert.True(trigger.ContinueButton.activeSelf);
        Run(FrameTime);
        Assert.Equal("He", manager.dialougeText.text);

        manager.DisplayNextSentence();
        // Four frames are enough to type all three letters of the second sentence.
        Run(4 * FrameTime);
        Assert.Equal("Bye", manager.dialougeText.text);

        var log = new StringWriter();
        var standardError = System.Console.Error;
        // Standard error is redirected to capture the message written by the call past the last
        // sentence, and restored before asserting.
        System.Console.SetError(log);
        manager.DisplayNextSentence();
        System.Console.SetError(standardError);
        Assert.Contains("End of conversation", log.ToString());
    }

    [Fact]
    public void TextBoxShowsTheFileLinesFromStartLineToEndLineThenCloses()
    {
        var box = Inspector.Add<TextBoxManager>("TextBox");
        box.TextFile = new TextAsset("zero\none\ntwo\nthree");
        var npc = Inspector.Add<NPCDialougeActivation>("NPC");
        npc.theText = new TextAsset("a\nb\nc\nd");
        npc.StartLine = 1;
        npc.EndLine = 2;
        npc.DestroyWhenActivated = true;
        var importer = Inspector.Add<TextImporter>("TextImporter");
        importer.TextFile = box.TextFile;
        Run(FrameTime);
        // The box's own four-line file gives endline 3, its last index, and the importer splits
        // the same file into four lines.
        Assert.Equal(3, box.endline);
        Assert.False(box.textbox.activeSelf);
        Assert.Equal(4, importer.textLines.Length);

        var player = Inspector.Add<Rigidbody2D>("Player");
        player.tag = "Player";
        Touch(npc, player);
        Assert.True(box.textbox.activeSelf);
        Assert.False(npc.gameObject);

        // After the touch the lines shown come from the NPC's text: the first call shows index 1
        // and keeps the box open, and the second reaches EndLine 2 and closes it.
        box.NextText();
        Assert.Equal("b", box.theText.text);
        Assert.True(box.textbox.activeSelf);
        box.NextText();
        Assert.Equal("c", box.theText.text);
        Assert.False(box.textbox.activeSelf);
    }

    [Fact]
    public void ControlRigShowsItsControlsAndMakesAnEventSystemOnlyWhereThereIsNone()
    {
        var rig = Inspector.Add<MobileControlRig>("MobileControlRig");
        var control = new GameObject("Moveright");
        control.transform.SetParent(rig.transform);
        control.SetActive(false);
        Run(FrameTime);
        Assert.True(control.activeSelf);
        Assert.NotNull(Object.FindObjectOfType<EventSystem>().GetComponent<StandaloneInputModule>());

        SceneManager.LoadScene("Test");
        Inspector.Add<EventSystem>("EventSystem");
        Inspector.Add<MobileControlRig>("MobileControlRig");
        Run(FrameTime);
        // With an EventSystem already present, no StandaloneInputModule is created anywhere.
        Assert.Null(Object.FindObjectOfType<StandaloneInputModule>());

        var scrollbar = Inspector.Add<InputAxisScrollbar>("Scrollbar");
        scrollbar.axis = "Horizontal";
        // The scrollbar maps its 0 to 1 value onto -1 to 1: 0 gives -1 and 0.75 gives 0.75 * 2 - 1
        // = 0.5.
        scrollbar.HandleInput(0f);
        Assert.Equal(-1f, CrossPlatformInputManager.GetAxis("Horizontal"));
        scrollbar.HandleInput(0.75f);
        Assert.Equal(0.5f, CrossPlatformInputManager.GetAxis("Horizontal"));
    }
}
