/*
 * Drives a 2D player from flags: the public input methods only set fields, and Update turns those
 * fields into Rigidbody2D velocity, sprite facing, ground checks, jumps and animator parameters.
 * Touching an object tagged MovingPlatform from above parents the player to it so the player rides
 * along, and leaving it unparents. The respawn position starts at the spawn point.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PlayerController : MonoBehaviour , IPointerDownHandler, IPointerUpHandler
{
   public float moveSpeed;
    public float jumpSpeed;
    public float GroundCheckRadius;
    public bool canMove = true;
    public bool facingRight = true;
    public bool isnotmoving = true;
    public Transform groundCheck;
    public LayerMask realGround;
    public bool Box;
    public bool isGrounded;
    public bool Jumpkey;
    public bool moving;
    public float knockbackLength;
    public float knockbackCounter;
    public float knockbackForce;
    public Rigidbody2D rb;
    public Vector3 respawnPosition;
    public LevelManager theLeveManager;
    public AudioSource Jumpsound;
    public AudioSource Walksound;
    private Animator myAnim;
    public bool grabbed = false;
    private RaycastHit2D hit;
    public Transform Holdpoint;
    public float throwforce;
    public LayerMask notgrabbed;
    public float distance = 2f;
    public bool holding = false;



    void Start()
    {
        FindObjectOfType<TurningFan>();
        rb = GetComponent<Rigidbody2D>();
        // Starting point for respawning until a CheckPoint overwrites it.
        respawnPosition = transform.position;
        theLeveManager = FindObjectOfType<LevelManager>();
        myAnim = GetComponent<Animator>();
    }

    public void Jump()
    {
        Jumpkey = true;
        isGrounded = true;
        Debug.Log("Jump");

    }
    public void Moveright()
    {
     facingRight = true;
            isnotmoving = false;
            moving = true;
    }

    public void Moveleft()
    {
        isnotmoving = false;
            facingRight = false;
            moving = true;
    }
    public void Notmoving()
    {
        moving = false;
    }
    public void NotJumping()
    {
        Jumpkey = false;
    }
        

            

	 
    // Update is called once per frame
    void Update()
    {

        if (moving) {

            if (facingRight)
            {
                
                // Only the x velocity is set, so gravity and jumps keep control of y; the sign of
                // the x scale mirrors the sprite to face the direction of travel.
                rb.velocity = new Vector2(moveSpeed, rb.velocity.y);
				transform.localScale = new Vector3(1f, 1f, 1f);

            }
            else if (!facingRight)
            {
                
                rb.velocity = new Vector2(-moveSpeed, rb.velocity.y);
				transform.localScale = new Vector3(-1f, 1f, 1f);
            }

        }

        isGrounded = Physics2D.OverlapCircle(groundCheck.position, GroundCheckRadius, realGround);
        Box = Physics2D.OverlapCircle(groundCheck.position, GroundCheckRadius, realGround);
        // Jumpkey is checked here before the Space key is read below, so a press on frame N sets
        // the flag and the jump fires on frame N+1, after which NotJumping clears it again.
        if (isGrounded == true && Jumpkey == true )
        {
            rb.velocity = new Vector2(rb.velocity.x, jumpSpeed);
            Jumpsound.Play();
        }
        if (isGrounded == false && Jumpkey == false )
        {
        }
        if (moving == false)
        {
            // Horizontal motion stops at once whenever moving is false; there is no deceleration.
            rb.velocity = new Vector2(0, rb.velocity.y);
            isnotmoving = true;
        }

        // Detaches from a moving platform when the level manager's HealthCount drops below zero.
        if (theLeveManager.HealthCount < 0 && transform.parent != null && transform.parent.gameObject.CompareTag("MovingPlatform"))
        {
            transform.SetParent(null);
        }

        // The animator gets absolute speeds, so Fall_speed is the same whether rising or falling.
        myAnim.SetFloat("Speed", Mathf.Abs(rb.velocity.x));
        myAnim.SetFloat("Fall_speed", Mathf.Abs(rb.velocity.y));

        myAnim.SetBool("Ground", isGrounded);

		if (Input.GetKeyDown(KeyCode.Space))
		{
            Jump();
		}
		else
		{
            NotJumping();
		}
}
    

    public void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("MovingPlatform"))
        {
            // Parents only when landing from above: with the platform at y 2, a player at y 3.5 is
            // parented but one at y 2.5 is not.
            if (transform.position.y > other.transform.position.y + 1f)
            {
                transform.SetParent(other.transform);
            }
        }
    }
    public void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("MovingPlatform"))
        {
            transform.SetParent(null);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
    }
}
