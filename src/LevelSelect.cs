/*
 * Deactivates its GameObject at Start unless the PlayerPrefs integer stored under LevelToLoad
 * equals 1; a key never saved reads 0, so the object hides.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelect : MonoBehaviour
{
        public string LevelToLoad;

        void Start()
        {
            LoadLevel();
        }

        void LoadLevel()
        {
            if (PlayerPrefs.GetInt(LevelToLoad) != 1)
            {
            gameObject.SetActive(false);
            }

        }




}
