using UnityEngine;
using UnityEngine.SceneManagement;

public class Button : MonoBehaviour
{
    public AudioSource Opening;

    private Animator doorActivated;
    public static bool doorOpen;

    // Start is called before the first frame update
    void Start()
    {
        doorActivated = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Only an object tagged Box triggers this. Door.Open is static, so every Door in the scene
    /// reacts on its next Update.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Box")
        {
            Door.Open = true;
            doorActivated.SetTrigger("Activated");
            Opening.Play();
        }
    }
    


    
}
