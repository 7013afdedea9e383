using UnityEngine;

/// <summary>
/// Holds the player's health and the level music. When health runs out the player dies: the death
/// count goes up and the player comes back at its respawn position with full health.
/// </summary>
public class LevelManager : MonoBehaviour
{
    public int HealthCount;
    public AudioSource LevelMusic;
    public PlayerController thePlayer;
    private int MaxHealth;

    // Start is called before the first frame update
    void Start()
    {
        thePlayer = FindObjectOfType<PlayerController>();
        // MaxHealth is taken from HealthCount, so set the starting health in HealthCount.
        MaxHealth = HealthCount;
    }

    public void HurtPlayer(int damageToTake)
    {
        HealthCount -= damageToTake;

        if (HealthCount <= 0)
        {
            DeathScore.DeathValue += 1;
            thePlayer.transform.position = thePlayer.respawnPosition;
            thePlayer.rb.velocity = Vector3.zero;
            HealthCount = MaxHealth;
        }
    }
}
