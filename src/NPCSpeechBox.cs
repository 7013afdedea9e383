using UnityEngine;

/// <summary>
/// Has no behaviour, and both lifecycle methods are empty.
/// </summary>
public class NPCSpeechBox : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
