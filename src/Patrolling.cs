/*
 * Moves a Rigidbody2D back and forth between two x positions. It turns once it passes either point
 * and mirrors its scale to face the way it moves.
 */
using UnityEngine;

public class Patrolling : MonoBehaviour
{
    public Transform LeftPoint;
    public Transform RightPoint;

    public bool movingright;
    public float MoveSpeed;

    public Rigidbody2D enemyrigidbody;

    // Start is called before the first frame update
    void Start()
    {
        enemyrigidbody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Bounds are checked before the velocity is set, so a turn takes effect in the same frame.
        // Example: moving right at x 5.1 with RightPoint at 5 flips to moving left and gets
        // -MoveSpeed at once.
        if (movingright)
        {
            if(transform.position.x > RightPoint.position.x)
            {
                movingright = false;
                
            }
        }

        if (!movingright)
        {
            if (transform.position.x < LeftPoint.position.x)
            {
                movingright = true;
                
            }
        }
    

        if(movingright)
        {            
            enemyrigidbody.velocity = new Vector2(MoveSpeed, enemyrigidbody.velocity.y);
            // A negative x scale mirrors the sprite, so it faces left while moving left.
            transform.localScale = new Vector3(1f, 1f, 1f);
        } else
        {
            
            enemyrigidbody.velocity = new Vector2(-MoveSpeed, enemyrigidbody.velocity.y);
            transform.localScale = new Vector3(-1f, 1f, 1f);
        }
    }
}
