using UnityEngine;

public class Door : MonoBehaviour
{

    public GameObject thedoor;

    /// <summary>
    /// Static, so one flag is shared by all doors. Start clears it so a reloaded scene begins with
    /// doors closed.
    /// </summary>
    public static bool Open;
    // Start is called before the first frame update
    void Start()
    {
        Open = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Open == true)
        {
            thedoor.SetActive(false);
        }

    }
}
