using UnityEngine;

public class MusicMenuStop : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Pauses the menu music when this scene starts. MusicMenu.Instance must already exist.
        MusicMenu.Instance.gameObject.GetComponent<AudioSource>().Pause();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
