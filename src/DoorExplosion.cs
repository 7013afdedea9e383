using UnityEngine;

/// <summary>
/// Holds a static flag and an Animator field but does nothing, since both lifecycle methods are
/// empty.
/// </summary>
public class DoorExplosion : MonoBehaviour
{

    public static bool ButtonPress;
    private Animator Explostion;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
