using UnityEngine;

public class UniversalSwitch : MonoBehaviour
{
    /// <summary>
    /// These static flags are also written by UniversalSwitchButton. Start clears both on each
    /// scene load.
    /// </summary>
    public static bool Activated;
    public static bool Deactivated;
    public GameObject Glitch;
    public Animator ButtonPress;
    // Start is called before the first frame update
    void Start()
    {
        ButtonPress = GetComponent<Animator>();
        Activated = false;
        Deactivated = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Glitch is removed once the button has set Deactivated, not when this switch itself is
        // touched.
        if (Deactivated == true)
        {
            Destroy(Glitch);
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Activated = true;
            ButtonPress.SetTrigger("Activate");
        }
    }
}
