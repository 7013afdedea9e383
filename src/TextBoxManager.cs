/*
 * Shows lines of a text file in a UI box one at a time. Start splits the file into lines and sets
 * the end line, NextText steps through them, and the box closes itself once the end line has been
 * shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextBoxManager : MonoBehaviour
{
    public GameObject textbox;
    public Text theText;
    
    public TextAsset TextFile;
    public string[] textLines;

    public int currentline;
    public int endline;

    public bool changingtext;
    public bool isActive;

    public PlayerController thePlayer;
    // Start is called before the first frame update
    void Start()
    {
        thePlayer = FindObjectOfType<PlayerController>();

        if(TextFile != null)
        {
            // Splitting on '\n' gives one entry per line, and a trailing newline adds an empty
            // last entry.
            textLines = (TextFile.text.Split('\n'));
        }
        
        // An endline of 0 means reading to the last line, so a five-line file gives endline 4.
        if(endline == 0)
        {
            endline = textLines.Length - 1;
        }

        if(isActive == true)
        {
            EnableTextBox();
        } 
        else
        {
            DisableTextBox();
        }
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void NextText()
    {
        theText.text = textLines[currentline];
        currentline += 1;

        if (currentline > endline)
        {
            DisableTextBox();
        }
    }

    public void EnableTextBox()
    {
        textbox.SetActive(true);
        isActive = true;
    }

    public void DisableTextBox()
    {
        textbox.SetActive(false);
        isActive = false;
    }

    public void ReloadScript(TextAsset theText)
    {
        if(theText != null)
        {
            textLines = new string[1];
            textLines = (theText.text.Split('\n'));
        }
    }
}
