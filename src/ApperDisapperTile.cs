using System.Collections;
using UnityEngine;

public class ApperDisapperTile : MonoBehaviour
{

    // Tile
    public GameObject theTile;
    public GameObject thefadedTile;

    // TIMER ... ON FOR THIS LONG 
    public float onTime;
    public float offTime;

    // box collider that can be turned on and off
    public BoxCollider2D theTileBC;

    // WHETHER TILE IS ON, OF WHETHER ITS OFF...
    // TO TURN OF TILES AFTER A CERTAIN AMOUNT OF TIME
    // RUN TIMER CO ROUTINES 
    // WHEN TILE IS TURNED ON, DISABLE FADED TILE OBJECT
    // SET COLLIDER ON TILE AS WELL  

    // Start is called before the first frame update
    void Start()
    {
        // The tile always starts shown.
        TileOn();
    }

    /// <summary>
    /// Each phase starts the other's timer, so shown and hidden keep alternating with no end.
    /// </summary>
    private void TileOn()
    {
        // CODE THAT TURNS TILE ON, ENABLES COLLIDER 
        // CODE THAT TURNS FADED TILE OFF 

        theTile.gameObject.SetActive(true); // THIS TURNS IT ON
        thefadedTile.SetActive(false); // THIS TURNS IT OFF
        theTileBC.enabled = true;


        // RUN A COROUTINE

        StartCoroutine("TileisOn");

    }

    IEnumerator TileisOn()
    {
        yield return new WaitForSeconds(onTime);
        TileOff();

    }

    void TileOff()
    {

        theTile.SetActive(false);
        thefadedTile.SetActive(true);
        // Off, so nothing collides with the hidden tile.
        theTileBC.enabled = false;

        // Started by name, so renaming TileisOff breaks the cycle without a compile error.
        StartCoroutine("TileisOff");

    }

    IEnumerator TileisOff()
    {
        yield return new WaitForSeconds(offTime);
        TileOn();
    }

}
