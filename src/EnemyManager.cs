using UnityEngine;

/// <summary>
/// Holds an enemy's health and destroys it once health reaches 0 or below.
/// </summary>
public class EnemyManager : MonoBehaviour
{
    public HurtPlayer theHurtPlayer;
    public int MaxHealth;
    public int HealthCount;
    public AudioSource DeathSound;
    public bool takingDamage;

    // Start is called before the first frame update
    void Start()
    {
        theHurtPlayer = FindObjectOfType<HurtPlayer>();
        // MaxHealth is taken from HealthCount, so set the starting health in HealthCount.
        MaxHealth = HealthCount;
    }

    // Update is called once per frame
    void Update()
    {
        if(HealthCount <= 0)
        {
            // The object is only removed at the end of the frame, so the Play call after this
            // still runs.
            Destroy(gameObject);
            DeathSound.Play();
            Debug.Log("DeathSound");
        }
    }

    public void TakeDamage(int damageToTake)
    {
        HealthCount -= damageToTake;
        takingDamage = true;
    }

}
