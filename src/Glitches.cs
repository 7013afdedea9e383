using UnityEngine;

/// <summary>
/// Toggles this object's collider, so a hazard can switch on and off.
/// </summary>
public class Glitches : MonoBehaviour
{
    public Collider2D GlitchTrigger;
    public Animator GlitchAnimation;

    // Start is called before the first frame update
    void Start()
    {
        GlitchTrigger = GetComponent<Collider2D>();
        GlitchAnimation = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Has no callers here, so it can be reached from an animation event on the Animator.
    /// </summary>
    void SpikeON()
    {
        GlitchTrigger.enabled = true;
    }

    void SpikeOFF()
    {
        GlitchTrigger.enabled = false;
    }

    
}
