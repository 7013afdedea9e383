/*
 * When the player walks into this object, it hands a line range of its text file to the scene's
 * TextBoxManager and opens the box. It can also remove itself so that it fires once.
 */
using UnityEngine;

public class NPCDialougeActivation : MonoBehaviour
{
    public TextAsset theText;

    public int StartLine;
    public int EndLine;

    public bool DestroyWhenActivated;

    public TextBoxManager TheTextBoxManager;
    // Start is called before the first frame update
    void Start()
    {
        TheTextBoxManager = FindObjectOfType<TextBoxManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            // The script is reloaded before the range is set, because the range indexes its lines.
            // EndLine is inclusive, since NextText closes the box only after moving past it.
            TheTextBoxManager.ReloadScript(theText);
            TheTextBoxManager.currentline = StartLine;
            TheTextBoxManager.endline = EndLine;
            TheTextBoxManager.EnableTextBox();

            // With this set, the object is destroyed right after opening the box, so later contact
            // does nothing.
            if(DestroyWhenActivated)
            {
                Destroy(gameObject);
            }
        
        }
    }
}
