/*
 * Loads a scene after a one-second transition. It first saves the scene name under "Wo", which
 * LevelTransition reads back as the current room.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fade : MonoBehaviour
{
    public GameObject TransitionAnimation;

    public void LoadNextLevel(string name)
    {
        print(name);
        PlayerPrefs.SetString("Wo", name);
         
        StartCoroutine(LevelLoad(name));
    }

    public void Exit()
    {
        Application.Quit();

    }

    IEnumerator LevelLoad(string name)
    {
        TransitionAnimation.gameObject.SetActive(true);
        // WaitForSeconds uses scaled time, so a timeScale of 0 holds the load.
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(name);

    }
}
