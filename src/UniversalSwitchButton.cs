/*
 * On player entry it sets both UniversalSwitch flags, whose Update then destroys its Glitch
 * object, disables the assigned collider so it fires once, and plays its animation and sound.
 */
using UnityEngine;

public class UniversalSwitchButton : MonoBehaviour
{
    public AudioSource Button;
    public BoxCollider2D theButtonBC;
    private Animator ButtonPress;

    // Start is called before the first frame update
    void Start()
    {
        ButtonPress = GetComponent<Animator>();
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            UniversalSwitch.Activated = true;
            UniversalSwitch.Deactivated = true;
            theButtonBC.enabled = false;
            ButtonPress.SetTrigger("Activate");
            Button.Play();
        }
    }
}
