using UnityEngine;

/// <summary>
/// Placed on the player's stomping collider: on hitting an enemy, it bounces the player and damages
/// the enemy.
/// </summary>
public class HurtEnemy : MonoBehaviour
{
    public int DamageToGive;
    public float jumphit;
    public Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        
        if(other.tag == "Enemy")
        {
            // Sets vertical speed to jumphit and keeps horizontal speed, so the bounce is the same
            // height however fast the player fell.
            rb.velocity = new Vector2(rb.velocity.x, jumphit);
            EnemyManager enemy = other.gameObject.GetComponent<EnemyManager>();
            // Objects tagged Enemy without an EnemyManager still bounce the player but take no
            // damage.
            if (enemy != null)
            {
                enemy.TakeDamage(DamageToGive);
            }
        }
    }
}
