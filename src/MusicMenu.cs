using UnityEngine;

/// <summary>
/// The menu music, kept across scene loads so it plays on from menu to menu. A copy made when the
/// menu loads again removes itself.
/// </summary>
public class MusicMenu : MonoBehaviour
{
    public static MusicMenu Instance;

    void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
