/*
 * Marks a level as finished when the player touches this trigger. On entry it stops the player,
 * stops the level music, raises SuccessMenu.Success, saves LevelToUnlock as 1 and plays a jingle.
 * Then, if the room name read at Start still matches the "Wo" pref, it writes that room's death
 * count and best star count under the keys that Deathscore_And_Stars reads. The room name comes
 * from Fade.LoadNextLevel, and each "World w-l" name maps to stat_lvl_((w-1)*4+l).
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelTransition : MonoBehaviour
{
    public string LevelToUnlock;

    public float waitToMove;
    public float waitToLoad;

    private PlayerController thePlayer;
    private Camera theCamera;
    private LevelManager theLevelManager;

    public GameObject LevelClearEffects;

    private bool MovePlayer;

    /// <summary>
    /// The scene name saved under "Wo" when this level was loaded. At finish time it picks which
    /// keys get written.
    /// </summary>
    private string room;

    /// <summary>
    /// This run's death count, copied from the "Death" pref when the trigger fires.
    /// </summary>
    private int Deathscore;
    private int star;
    /// <summary>
    /// The best star count saved earlier for this room. The value written back is never below it.
    /// </summary>
    private int old_star;
    public AudioClip victoryJingle;

    // Start is called before the first frame update
    void Start()
    {
        LevelClearEffects.gameObject.SetActive(false);
        theCamera = FindObjectOfType<Camera>();
        theLevelManager = FindObjectOfType<LevelManager>();
        thePlayer = FindObjectOfType<PlayerController>();
        // Every room branch rereads "star" before using it, so this early value is not what gets
        // saved.
        star = PlayerPrefs.GetInt("star");
        room = PlayerPrefs.GetString("Wo");
        PlayerPrefs.SetString("Wo", room);
    }

    // Update is called once per frame
    void Update()
    {
        if(MovePlayer)
        {
            // Keeps the current vertical velocity so gravity still acts, while the horizontal
            // speed is held at the player's moveSpeed.
            thePlayer.rb.velocity = new Vector3(thePlayer.moveSpeed, thePlayer.rb.velocity.y, 0f);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only the object tagged Player triggers the finish; other colliders are ignored.
        if(other.tag == "Player")
        {
            LevelClearEffects.gameObject.SetActive(true);
            
            // canMove is cleared and the velocity zeroed, so the player stops where it touched the
            // trigger.
            thePlayer.canMove = false;
            thePlayer.rb.velocity = Vector3.zero;

            theLevelManager.LevelMusic.Stop();
            // A static flag, so SuccessMenu code can read it without a reference to this object.
            SuccessMenu.Success = true;
            // LevelSelect shows the selector whose LevelToLoad names this pref.
            PlayerPrefs.SetInt(LevelToUnlock, 1);
            // PlayClipAtPoint creates its own temporary audio source at this position, so no
            // AudioSource is needed on this object.
            AudioSource.PlayClipAtPoint(victoryJingle, transform.position); //shortest form 

            // Score saving is skipped if "Wo" no longer holds the name read in Start. Otherwise
            // room selects one of the branches below, and a name that matches none of them saves
            // nothing.
            if (room == PlayerPrefs.GetString("Wo"))
            {
                
                // The death count is overwritten rather than kept as a best, so the latest finish
                // always replaces the old count.
                Deathscore = PlayerPrefs.GetInt("Death");
                print(room);


                if (room == "World 1-1")
                {
                    PlayerPrefs.SetInt("wols 1-1", Deathscore);
                    // Each branch rereads "star" at the moment of finishing, so the stars saved
                    // are this run's.
                    star = PlayerPrefs.GetInt("star");
                    old_star = PlayerPrefs.GetInt("stat_lvl_1");
                    // All three cases end up writing max(star, old_star). Example: 2 stars this
                    // run over a saved 3 leaves stat_lvl_1 at 3, while 3 stars over a saved 1
                    // writes 3.
                    if (star > old_star) 
                    { 
                        PlayerPrefs.SetInt("stat_lvl_1", star); 
                    }
                    else if (old_star > star)
                    {
                        PlayerPrefs.SetInt("stat_lvl_1", old_star);
                    }
                    else //if equal
                    {
                        PlayerPrefs.SetInt("stat_lvl_1", star);
                    }
                }

                // Every later room repeats this pattern; only the keys change.
                if (room == "World 1-2")
                {
                    PlayerPrefs.SetInt("wols 1-2", Deathscore);
                    star = PlayerPrefs.GetInt("star");
                    old_star = PlayerPrefs.GetInt("stat_lvl_2");
                    // The printed digits show which case ran: 2 for a new best, 3 for keeping the
                    // old one, 1 for a tie.
                    if (star > old_star) { print("2"); PlayerPrefs.SetInt("stat_lvl_2", star); }
                    else if (old_star > star) { print("3"); PlayerPrefs.SetInt("stat_lvl_2", old_star); }
                    else { print("1"); PlayerPrefs.SetInt("stat_lvl_2", star); } //if equal
                }


                if (room == "World 1-3")
                {
                    PlayerPrefs.SetInt("wols 1-3", Deathscore);
                    star = PlayerPrefs.GetInt("star");
                    old_star = PlayerPrefs.GetInt("stat_lvl_3");
                    if (star > old_star) { PlayerPrefs.SetInt("stat_lvl_3", star); }
                    else if (old_star > star) { PlayerPrefs.SetInt("stat_lvl_3", old_star); }
                    else { PlayerPrefs.SetInt("stat_lvl_3", star); } //if equal
                }

                if (room == "World 1-4")
                {
                    PlayerPrefs.SetInt("wols 1-4", Deathscore);
                    star = PlayerPrefs.GetInt("star");
                    old_star = PlayerPrefs.GetInt("stat_lvl_4");
                    if (star > old_star) { PlayerPrefs.SetInt("stat_lvl_4", star); }
                    else if (old_star > star) { PlayerPrefs.SetInt("stat_lvl_4", old_star); }
                    else { PlayerPrefs.SetInt("stat_lvl_4", star); } //if equal
                }

                // World 2 starts at slot 5, since (2-1)*4+1 = 5.
                if (room == "World 2-1")
                {
                    PlayerPrefs.SetInt("wols 2-1", Deathscore);
                    star = PlayerPrefs.GetInt("star");
                    old_star = PlayerPrefs.GetInt("stat_lvl_5");
                    if (star > old_star) { PlayerPrefs.SetInt("stat_lvl_5", star); }
                    else if (old_star > star) { PlayerPrefs.SetInt("stat_lvl_5", old_star); }
                    else { PlayerPrefs.SetInt("stat_lvl_5", star); } //if equal
                }


                if (room == "World 2-2")
                {
                    PlayerPrefs.SetInt("wols 2-2", Deathscore);
                    star = PlayerPrefs.GetInt("star");
                    old_star = PlayerPrefs.GetInt("stat_lvl_6");
                    if (star > old_star) { PlayerPrefs.SetInt("stat_lvl_6", star); }
                    else if (old_star > star) { PlayerPrefs.SetInt("stat_lvl_6", old_star); }
                    else { PlayerPrefs.SetInt("stat_lvl_6", star); } //if equal
                }


                if (room == "World 2-3")
                {
                    PlayerPrefs.SetInt("wols 2-3", Deathscore);
                    star = PlayerPrefs.GetInt("star");
                    old_star = PlayerPrefs.GetInt("stat_lvl_7");
                    if (star > old_star) { PlayerPrefs.SetInt("stat_lvl_7", star); }
                    else if (old_star > star) { PlayerPrefs.SetInt("stat_lvl_7", old_star); }
                    else { PlayerPrefs.SetInt("stat_lvl_7", star); } //if equal
                }

                if (room == "World 2-4")
                {
                    PlayerPrefs.SetInt("wols 2-4", Deathscore);
                    star = PlayerPrefs.GetInt("star");
                    old_star = PlayerPrefs.GetInt("stat_lvl_8");
                    if (star > old_star) { PlayerPrefs.SetInt("stat_lvl_8", star); }
                    else if (old_star > star) { PlayerPrefs.SetInt("stat_lvl_8", old_star); }
                    else { PlayerPrefs.SetInt("stat_lvl_8", star); } //if equal
                }


                // World 3-1 maps to slot 9, since (3-1)*4+1 = 9.
                if (room == "World 3-1")
                {
                    PlayerPrefs.SetInt("wols 3-1", Deathscore);
                    star = PlayerPrefs.GetInt("star");
                    old_star = PlayerPrefs.GetInt("stat_lvl_9");
                    if (star > old_star) { PlayerPrefs.SetInt("stat_lvl_9", star); }
                    else if (old_star > star) { PlayerPrefs.SetInt("stat_lvl_9", old_star); }
                    else { PlayerPrefs.SetInt("stat_lvl_9", star); } //if equal
                }

                if (room == "World 3-2")
                {
                    PlayerPrefs.SetInt("wols 3-2", Deathscore);
                    star = PlayerPrefs.GetInt("star");
                    old_star = PlayerPrefs.GetInt("stat_lvl_10");
                    if (star > old_star) { PlayerPrefs.SetInt("stat_lvl_10", star); }
                    else if (old_star > star) { PlayerPrefs.SetInt("stat_lvl_10", old_star); }
                    else { PlayerPrefs.SetInt("stat_lvl_10", star); } //if equal
                }

                
                if (room == "World 3-3")
                {
                    PlayerPrefs.SetInt("wols 3-3", Deathscore);
                    star = PlayerPrefs.GetInt("star");
                    old_star = PlayerPrefs.GetInt("stat_lvl_11");
                    if (star > old_star) { PlayerPrefs.SetInt("stat_lvl_11", star); }
                    else if (old_star > star) { PlayerPrefs.SetInt("stat_lvl_11", old_star); }
                    else { PlayerPrefs.SetInt("stat_lvl_11", star); } //if equal
                }

                // The last room. Deathscore_And_Stars shows and totals its stat_lvl_12 value, but
                // that value unlocks nothing there.
                if (room == "World 3-4")
                {
                    PlayerPrefs.SetInt("wols 3-4", Deathscore);
                    star = PlayerPrefs.GetInt("star");
                    old_star = PlayerPrefs.GetInt("stat_lvl_12");
                    if (star > old_star) { PlayerPrefs.SetInt("stat_lvl_12", star); }
                    else if (old_star > star) { PlayerPrefs.SetInt("stat_lvl_12", old_star); }
                    else { PlayerPrefs.SetInt("stat_lvl_12", star); } //if equal
                }

            }
        }
    }
}
