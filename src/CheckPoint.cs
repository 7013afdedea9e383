/*
 * Acts as a respawn point: on the player's first entry it plays a sound, shows the activated
 * sprite and makes its Start-time position the player's respawn position.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour
{
    public bool checkpointActivated;
    public Vector3 CheckpointPosition;
    public PlayerController thePlayerController;

    public SpriteRenderer theCheckpoint;
    public BoxCollider2D CheckpointBC;
    public Sprite Activates, Deactivated;
    public AudioSource SFX;

    // Start is called before the first frame update
    void Start()
    {
        checkpointActivated = false;

        theCheckpoint = GetComponent<SpriteRenderer>();
        CheckpointPosition = transform.position;
        thePlayerController = FindObjectOfType<PlayerController>();

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            SFX.Play();
            theCheckpoint.sprite = Activates;
            checkpointActivated = true;
            // Each checkpoint touched overwrites this, so the last one reached wins; disabling the
            // collider below keeps this one from firing again.
            thePlayerController.respawnPosition = CheckpointPosition;
            CheckpointBC.enabled = false;
        }
    }
}
