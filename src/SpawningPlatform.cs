using UnityEngine;

/// <summary>
/// Has no behaviour of its own, and both lifecycle methods are empty.
/// </summary>
public class SpawningPlatform : MonoBehaviour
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
