using UnityEngine;
using UnityEngine.UI;

public class PlatformSpawnerCounter : MonoBehaviour
{
    /// <summary>
    /// Static and never reset here, so the value carries across scene loads. Update redraws it
    /// every frame.
    /// </summary>
    public static int PlatformSpawnerValue = 0;
    private UnityEngine.UI.Text PlatformSpawn;

    // Start is called before the first frame update
    void Start()
    {
        PlatformSpawn = GetComponent<UnityEngine.UI.Text>();
    }

    // Update is called once per frame
    void Update()
    {
        PlatformSpawn.text = "" + PlatformSpawnerValue;

    }
}
