using UnityEngine;

/// <summary>
/// Has no behaviour of its own; PlayerController only looks it up.
/// </summary>
public class TurningFan : MonoBehaviour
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
