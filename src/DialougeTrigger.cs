/*
 * Starts its Dialouge on the first DialougeManager found in the scene and shows the continue
 * button.
 */
using UnityEngine;

public class DialougeTrigger : MonoBehaviour
{
    public Dialouge dialouge;
    public GameObject ContinueButton;

    public void TriggerDialogue()
    {
        FindObjectOfType<DialougeManager>().StartDialouge(dialouge);
        ContinueButton.gameObject.SetActive(true);
    }

}
