using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Text = UnityEngine.UI.Text;

public class RankManager : MonoBehaviour
{
    public SuccessMenu theSuccessMenu;
    public Text DeathCounter;
    public Text Star;


    // Start is called before the first frame update
    void Start()
    {
        theSuccessMenu = FindObjectOfType<SuccessMenu>();

        // Shows the death count DeathScore last saved under "Death". It reads 0 if nothing was
        // saved.
        DeathCounter.text = (PlayerPrefs.GetInt("Death")).ToString();


    }

    // Update is called once per frame
    void Update()
    {

    }
}
