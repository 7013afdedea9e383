using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneTransition : MonoBehaviour
{
    public string LevelToLoad;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// LoadScene finishes at the end of the frame, so the "Wo" pref is still written.
    /// </summary>
    public void ChangingScene(string name)
    {
        SceneManager.LoadScene(name);
        PlayerPrefs.SetString("Wo", name);
    }
}
