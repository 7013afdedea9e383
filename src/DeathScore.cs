using UnityEngine;
using UnityEngine.UI;

public class DeathScore : MonoBehaviour
{
    /// <summary>
    /// Static count that Start resets to zero in each scene. Update copies it every frame to the
    /// label and to the "Death" pref.
    /// </summary>
    public static int DeathValue = 0;
    private UnityEngine.UI.Text Death;
    // Start is called before the first frame update
    void Start()
    {
        Death = GetComponent<UnityEngine.UI.Text>();
        DeathValue = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Death.text = "" + DeathValue;
        PlayerPrefs.SetInt("Death", DeathValue);

    }
}
