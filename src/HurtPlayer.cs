using UnityEngine;

/// <summary>
/// Placed on a hazard: touching it damages the player through the LevelManager.
/// </summary>
public class HurtPlayer : MonoBehaviour
{
    public int damageToGive;
    private LevelManager theLevelManager;

    // Start is called before the first frame update
    void Start()
    {
        theLevelManager = FindObjectOfType<LevelManager>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            theLevelManager.HurtPlayer(damageToGive);
        }
    }
}
