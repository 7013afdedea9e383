using UnityEngine;

/// <summary>
/// Only splits a text file into lines at Start; nothing here reads textLines afterwards.
/// </summary>
public class TextImporter : MonoBehaviour
{
    public TextAsset TextFile;
    public string[] textLines;

    // Start is called before the first frame update
    void Start()
    {
        if (TextFile != null)
        {
            textLines = (TextFile.text.Split('\n'));
        }
    }
}
