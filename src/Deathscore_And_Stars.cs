/*
 * Builds a level-select summary from saved progress. Start reads twelve per-level death counts and
 * twelve per-level star counts from PlayerPrefs, sums each set, writes every value into its Text
 * label, and then shows or hides the level_2 to level_12 objects from the star counts. The keys it
 * reads, "wols 1-1" to "wols 3-4" and "stat_lvl_1" to "stat_lvl_12", are the ones LevelTransition
 * writes when a level is finished, in the same world-major order, so World 2-3 lands in slot 7.
 * All of this work happens once, in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Deathscore_And_Stars : MonoBehaviour
{

    // -----------------------------Death--------------------------------//
    public Text lvl_1_deaths;
    public Text lvl_2_deaths;
    public Text lvl_3_deaths;
    public Text lvl_4_deaths;
    public Text lvl_5_deaths;
    public Text lvl_6_deaths;
    public Text lvl_7_deaths;
    public Text lvl_8_deaths;
    public Text lvl_9_deaths;
    public Text lvl_10_deaths;
    public Text lvl_11_deaths;
    public Text lvl_12_deaths;
    public Text total_deaths;

    /// <summary>
    /// Per-level death counts. They start at 0, and FindDeaths adds the saved value to that.
    /// </summary>
    int lvl_1 = 0;
    int lvl_2 = 0;
    int lvl_3 = 0;
    int lvl_4 = 0;
    int lvl_5 = 0;
    int lvl_6 = 0;
    int lvl_7 = 0;
    int lvl_8 = 0;
    int lvl_9 = 0;
    int lvl_10 = 0;
    int lvl_11 = 0;
    int lvl_12 = 0;

    /// <summary>
    /// Sum of the twelve death counts, held as a float. A whole value prints without a decimal
    /// part, so 7 shows as "Total Death:7".
    /// </summary>
    public float lvl_total = 0;

    // -----------------------------Star--------------------------------//
    public Text lvl_1_stars;
    public Text lvl_2_stars;
    public Text lvl_3_stars;
    public Text lvl_4_stars;
    public Text lvl_5_stars;
    public Text lvl_6_stars;
    public Text lvl_7_stars;
    public Text lvl_8_stars;
    public Text lvl_9_stars;
    public Text lvl_10_stars;
    public Text lvl_11_stars;
    public Text lvl_12_stars;
    public Text total_stars;

    /// <summary>
    /// Per-level star counts, each the best value LevelTransition kept for that level.
    /// </summary>
    int lvl_1_Stars = 0;
    int lvl_2_Stars = 0;
    int lvl_3_Stars = 0;
    int lvl_4_Stars = 0;
    int lvl_5_Stars = 0;
    int lvl_6_Stars = 0;
    int lvl_7_Stars = 0;
    int lvl_8_Stars = 0;
    int lvl_9_Stars = 0;
    int lvl_10_Stars = 0;
    int lvl_11_Stars = 0;
    int lvl_12_Stars = 0;

    /// <summary>
    /// Sum of the twelve star counts, shown in total_stars.
    /// </summary>
    public int lvl_total_Stars = 0;

    /// <summary>
    /// Objects toggled by StarsHolder. There is no level_1 field, so this script never shows or
    /// hides the first level.
    /// </summary>
    public GameObject level_2;
	public GameObject level_3;
	public GameObject level_4;
	public GameObject level_5;
	public GameObject level_6;
	public GameObject level_7;
	public GameObject level_8;
	public GameObject level_9;
	public GameObject level_10;
	public GameObject level_11;
	public GameObject level_12;

    // Use this for initialization
    void Start()
    {

        // Both sums must be computed before SetCountText prints them, and StarsHolder needs the
        // star fields that Findstar fills.
        FindDeaths();
        lvl_total = lvl_1 + lvl_2 + lvl_3 + lvl_4 + lvl_5 + lvl_6 + lvl_7 + lvl_8 + lvl_9 + lvl_10 + lvl_11 + lvl_12;

        Findstar();
        lvl_total_Stars = lvl_1_Stars + lvl_2_Stars + lvl_3_Stars + lvl_4_Stars + lvl_5_Stars + lvl_6_Stars + lvl_7_Stars + lvl_8_Stars + lvl_9_Stars + lvl_10_Stars + lvl_11_Stars + lvl_12_Stars;
        SetCountText();
        StarsHolder();
        print(lvl_2_Stars);
    }
    // ----------------------Find saved deaths
    void FindDeaths()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so an unplayed level shows
        // 0 deaths. Because lvl_1 is still 0 when Start calls this method, the result equals the
        // saved value.
        lvl_1 = PlayerPrefs.GetInt("wols 1-1") + lvl_1;
        lvl_2 = PlayerPrefs.GetInt("wols 1-2") + lvl_2;
        lvl_3 = PlayerPrefs.GetInt("wols 1-3") + lvl_3;
        lvl_4 = PlayerPrefs.GetInt("wols 1-4") + lvl_4;
        // World 2 fills slots 5 to 8 and World 3 fills slots 9 to 12, matching the stat_lvl
        // numbering that LevelTransition uses.
        lvl_5 = PlayerPrefs.GetInt("wols 2-1") + lvl_5;
        lvl_6 = PlayerPrefs.GetInt("wols 2-2") + lvl_6;
        lvl_7 = PlayerPrefs.GetInt("wols 2-3") + lvl_7;
        lvl_8 = PlayerPrefs.GetInt("wols 2-4") + lvl_8;
        lvl_9 = PlayerPrefs.GetInt("wols 3-1") + lvl_9;
        lvl_10 = PlayerPrefs.GetInt("wols 3-2") + lvl_10;
        lvl_11 = PlayerPrefs.GetInt("wols 3-3") + lvl_11;
        lvl_12 = PlayerPrefs.GetInt("wols 3-4") + lvl_12;
        
    }

    // ----------------------Find saved stars
    void Findstar()
    {
        // A level that was never finished reads as 0 stars, and that keeps it from unlocking the
        // next level in StarsHolder.
        lvl_1_Stars = PlayerPrefs.GetInt("stat_lvl_1");
        lvl_2_Stars = PlayerPrefs.GetInt("stat_lvl_2");
        lvl_3_Stars = PlayerPrefs.GetInt("stat_lvl_3");
        lvl_4_Stars = PlayerPrefs.GetInt("stat_lvl_4");
        lvl_5_Stars = PlayerPrefs.GetInt("stat_lvl_5");
        lvl_6_Stars = PlayerPrefs.GetInt("stat_lvl_6");
        lvl_7_Stars = PlayerPrefs.GetInt("stat_lvl_7");
        lvl_8_Stars = PlayerPrefs.GetInt("stat_lvl_8");
        lvl_9_Stars = PlayerPrefs.GetInt("stat_lvl_9");
        lvl_10_Stars = PlayerPrefs.GetInt("stat_lvl_10");
        lvl_11_Stars = PlayerPrefs.GetInt("stat_lvl_11");
        lvl_12_Stars = PlayerPrefs.GetInt("stat_lvl_12");
    }

    // ----------------------Display values
    void SetCountText()
    {
        // Every Text field must be assigned in the Inspector, because a null label throws here and
        // stops the rest of Start.
        lvl_1_deaths.text = "" + lvl_1.ToString();
        lvl_2_deaths.text = "" + lvl_2.ToString();
        lvl_3_deaths.text = "" + lvl_3.ToString();
        lvl_4_deaths.text = "" + lvl_4.ToString();
        lvl_5_deaths.text = "" + lvl_5.ToString();
        lvl_6_deaths.text = "" + lvl_6.ToString();
        lvl_7_deaths.text = "" + lvl_7.ToString();
        lvl_8_deaths.text = "" + lvl_8.ToString();
        lvl_9_deaths.text = "" + lvl_9.ToString();
        lvl_10_deaths.text = "" + lvl_10.ToString();
        lvl_11_deaths.text = "" + lvl_11.ToString();
        lvl_12_deaths.text = "" + lvl_12.ToString();
        // This uses the float sum computed in Start, so it must run after that sum is taken.
        total_deaths.text = "Total Death:" + lvl_total.ToString();

        // Star labels follow the same slot order as the death labels above.
        lvl_1_stars.text = "" + lvl_1_Stars.ToString();
        lvl_2_stars.text = "" + lvl_2_Stars.ToString();
        lvl_3_stars.text = "" + lvl_3_Stars.ToString();
        lvl_4_stars.text = "" + lvl_4_Stars.ToString();
        lvl_5_stars.text = "" + lvl_5_Stars.ToString();
        lvl_6_stars.text = "" + lvl_6_Stars.ToString();
        lvl_7_stars.text = "" + lvl_7_Stars.ToString();
        lvl_8_stars.text = "" + lvl_8_Stars.ToString();
        lvl_9_stars.text = "" + lvl_9_Stars.ToString();
        lvl_10_stars.text = "" + lvl_10_Stars.ToString();
        lvl_11_stars.text = "" + lvl_11_Stars.ToString();
        lvl_12_stars.text = "" + lvl_12_Stars.ToString();
        total_stars.text = "Total Stars:" + lvl_total_Stars.ToString();
    }

    // ----------------------when to unlock the next level
    void StarsHolder()
    {
        // Each block sets all eleven level objects, so the blocks do not add up: the last block
        // whose condition holds decides the final state. Example: 2 stars on level 1, 0 on level 2
        // and 1 on level 3 run block 1 and then block 3, leaving levels 2 to 4 active and 5 to 12
        // hidden. If no level from 1 to 11 has stars, no SetActive call is made and the objects
        // keep their scene state.
        if(lvl_1_Stars > 0) //if player has AS STARS BUY WILL OPEN UP NEXT STAGE
		{
			level_2.SetActive (true);
			level_3.SetActive (false);
			level_4.SetActive (false);
			level_5.SetActive (false);
			level_6.SetActive (false);
			level_7.SetActive (false);
			level_8.SetActive (false);
			level_9.SetActive (false);
			level_10.SetActive (false);
			level_11.SetActive (false);
			level_12.SetActive (false);


		}

		if(lvl_2_Stars > 0) { //if player has AS STARS BUY WILL OPEN UP NEXT STAGE
			level_2.SetActive (true);
			level_3.SetActive (true);
			level_4.SetActive (false);
			level_5.SetActive (false);
			level_6.SetActive (false);
			level_7.SetActive (false);
			level_8.SetActive (false);
			level_9.SetActive (false);
			level_10.SetActive (false);
			level_11.SetActive (false);
			level_12.SetActive (false);
		}

		if(lvl_3_Stars > 0) { //if player has AS STARS BUY WILL OPEN UP NEXT STAGE
			level_2.SetActive (true);
			level_3.SetActive (true);
			level_4.SetActive (true);
			level_5.SetActive (false);
			level_6.SetActive (false);
			level_7.SetActive (false);
			level_8.SetActive (false);
			level_9.SetActive (false);
			level_10.SetActive (false);
			level_11.SetActive (false);
			level_12.SetActive (false);
		}

		if(lvl_4_Stars > 0) { //if player has AS STARS BUY WILL OPEN UP NEXT STAGE
			level_2.SetActive (true);
			level_3.SetActive (true);
			level_4.SetActive (true);
			level_5.SetActive (true);
			level_6.SetActive (false);
			level_7.SetActive (false);
			level_8.SetActive (false);
			level_9.SetActive (false);
			level_10.SetActive (false);
			level_11.SetActive (false);
			level_12.SetActive (false);
		}

		if(lvl_5_Stars > 0) { //if player has AS STARS BUY WILL OPEN UP NEXT STAGE
			level_2.SetActive (true);
			level_3.SetActive (true);
			level_4.SetActive (true);
			level_5.SetActive (true);
			level_6.SetActive (true);
			level_7.SetActive (false);
			level_8.SetActive (false);
			level_9.SetActive (false);
			level_10.SetActive (false);
			level_11.SetActive (false);
			level_12.SetActive (false);
		}

		if(lvl_6_Stars > 0) { //if player has AS STARS BUY WILL OPEN UP NEXT STAGE
			level_2.SetActive (true);
			level_3.SetActive (true);
			level_4.SetActive (true);
			level_5.SetActive (true);
			level_6.SetActive (true);
			level_7.SetActive (true);
			level_8.SetActive (false);
			level_9.SetActive (false);
			level_10.SetActive (false);
			level_11.SetActive (false);
			level_12.SetActive (false);
		}

		if(lvl_7_Stars > 0) { //if player has AS STARS BUY WILL OPEN UP NEXT STAGE
			level_2.SetActive (true);
			level_3.SetActive (true);
			level_4.SetActive (true);
			level_5.SetActive (true);
			level_6.SetActive (true);
			level_7.SetActive (true);
			level_8.SetActive (true);
			level_9.SetActive (false);
			level_10.SetActive (false);
			level_11.SetActive (false);
			level_12.SetActive (false);
		}

		if(lvl_8_Stars > 0) { //if player has AS STARS BUY WILL OPEN UP NEXT STAGE
			level_2.SetActive (true);
			level_3.SetActive (true);
			level_4.SetActive (true);
			level_5.SetActive (true);
			level_6.SetActive (true);
			level_7.SetActive (true);
			level_8.SetActive (true);
			level_9.SetActive (true);
			level_10.SetActive (false);
			level_11.SetActive (false);
			level_12.SetActive (false);
		}

		if(lvl_9_Stars > 0) { //if player has AS STARS BUY WILL OPEN UP NEXT STAGE
			level_2.SetActive (true);
			level_3.SetActive (true);
			level_4.SetActive (true);
			level_5.SetActive (true);
			level_6.SetActive (true);
			level_7.SetActive (true);
			level_8.SetActive (true);
			level_9.SetActive (true);
			level_10.SetActive (true);
			level_11.SetActive (false);
			level_12.SetActive (false);
		}

		if(lvl_10_Stars > 0) { //if player has AS STARS BUY WILL OPEN UP NEXT STAGE
			level_2.SetActive (true);
			level_3.SetActive (true);
			level_4.SetActive (true);
			level_5.SetActive (true);
			level_6.SetActive (true);
			level_7.SetActive (true);
			level_8.SetActive (true);
			level_9.SetActive (true);
			level_10.SetActive (true);
			level_11.SetActive (true);
			level_12.SetActive (false);
		}

		// Stars on level 11 open level 12. lvl_12_Stars only feeds the label and the total and
		// plays no part in unlocking.
		if(lvl_11_Stars > 0) { //if player has AS STARS BUY WILL OPEN UP STAGE 12
			level_2.SetActive (true);
			level_3.SetActive (true);
			level_4.SetActive (true);
			level_5.SetActive (true);
			level_6.SetActive (true);
			level_7.SetActive (true);
			level_8.SetActive (true);
			level_9.SetActive (true);
			level_10.SetActive (true);
			level_11.SetActive (true);
			level_12.SetActive (true);
		}

      
    }

}
