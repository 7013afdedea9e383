/*
 * Runs a level's end screen: Start hides the success screen, particles and all star images, and
 * Update shows a star rating each frame for the static DeathScore.DeathValue and stores it under
 * the star PlayerPrefs key. When the static Success flag is set, particles appear and a coroutine
 * reveals the success screen after a delay. Restart and NextLevel load a scene, record its name
 * under Wo and clear Success.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SuccessMenu : MonoBehaviour

{
    public string LevelToLoad;
    public int RightStar;
    public int MiddleStar;
    public int BuildLevel;
    
    /// <summary>
    /// Static, so it outlives scene loads; Restart and NextLevel reset it so the next scene does
    /// not start in the success state.
    /// </summary>
    public static bool Success;
    public UnityEngine.UI.Text RightStarNumber, MiddleStarNumber;
    string buatTahap;

    public DeathScore theDeathScore;

    public GameObject TheSuccessScreen;
    public GameObject theThridStar, theThridStarBlank;
    public GameObject theSecondStarBlank, theSecondStar;
    public GameObject theParticleEffect;

    // Start is called before the first frame update
    void Start()
    {
        SceneManager.GetSceneByBuildIndex(BuildLevel);

        TheSuccessScreen.gameObject.SetActive(false);
        theParticleEffect.gameObject.SetActive(false);

        theDeathScore = FindObjectOfType<DeathScore>();

        theThridStar.gameObject.SetActive(false);
        theSecondStar.gameObject.SetActive(false);

        theThridStarBlank.gameObject.SetActive(false);
        theSecondStarBlank.gameObject.SetActive(false);

        PlayerPrefs.GetInt(buatTahap, DeathScore.DeathValue);



    }

    // Update is called once per frame
    void Update()
    {
        // Star Number Text
        RightStarNumber.text = "" + RightStar;
        MiddleStarNumber.text = "" + MiddleStar;

        if (Success)
        {
            theParticleEffect.gameObject.SetActive(true);
            StartCoroutine("TheSuccesScreen");
        }
        // Fewer deaths earn more stars: with RightStar 0 and MiddleStar 3, 0 deaths gives 3, 2
        // deaths gives 2 and 5 deaths gives 1.
        if (DeathScore.DeathValue <= RightStar)
        {
            theSecondStar.gameObject.SetActive(true);
            theThridStar.gameObject.SetActive(true);
            PlayerPrefs.SetInt("star", 3);
            print(PlayerPrefs.GetInt("star"));
        }
        else if (DeathScore.DeathValue <= MiddleStar)
        {
            
            theSecondStar.SetActive(true);
            theSecondStarBlank.SetActive(false);
            theThridStarBlank.SetActive(true);
            theThridStar.SetActive(false);
            Debug.Log("right");
            PlayerPrefs.SetInt("star", 2);
            print(PlayerPrefs.GetInt("star"));
        }
        else
        {
            theSecondStar.gameObject.SetActive(false);
            theThridStar.gameObject.SetActive(false);
            theSecondStarBlank.gameObject.SetActive(true);
            theThridStarBlank.gameObject.SetActive(true);
            Debug.Log("none");
            PlayerPrefs.SetInt("star", 1);
            print(PlayerPrefs.GetInt("star"));
        }

    }

    public IEnumerator TheSuccesScreen()
    {
        // Waits 1.5 seconds of scaled game time before showing the screen.
        yield return new WaitForSeconds(1.5f);
        TheSuccessScreen.gameObject.SetActive(true);
    }

    public void Restart()
    {
        // Reloads the current scene by name and writes that name to the Wo key; GetActiveScene
        // still returns the old scene on the next line because LoadScene completes on the next
        // frame.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        PlayerPrefs.SetString("Wo", SceneManager.GetActiveScene().name);
        TheSuccessScreen.gameObject.SetActive(false);
        Success = false;
    }

    public void NextLevel(string name)
    {
        SceneManager.LoadScene(name);
        PlayerPrefs.SetString("Wo", name);
        TheSuccessScreen.gameObject.SetActive(false);
        Success = false;

    }
}
