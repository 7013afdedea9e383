/*
 * Types a conversation into UI text one character per frame. StartDialouge loads a Dialouge's
 * sentences into a queue and shows the first one, and each later DisplayNextSentence call shows
 * the next until the queue is empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialougeManager : MonoBehaviour
{
    public Text nameText;
    public Text dialougeText;

    /// <summary>
    /// Created in Start, so StartDialouge has to run after this component's Start.
    /// </summary>
    private Queue<string> sentences;

    // Start is called before the first frame update
    void Start()
    {
        sentences = new Queue<string>();
    }

    public void StartDialouge(Dialouge dialouge)
    {
        nameText.text = dialouge.Seika;

        sentences.Clear();

        foreach (string sentence in dialouge.sentences)
        {
            sentences.Enqueue(sentence);
        }

        DisplayNextSentence();
    }


    public void DisplayNextSentence()
    {
        if(sentences.Count == 0)
        {
            EndDialouge();
            return;
        }

        string sentence = sentences.Dequeue();
        // Halts a sentence still being typed, so two typing coroutines never append letters to the
        // same text.
        StopAllCoroutines();
        StartCoroutine(TypeSentence(sentence));

    }

    IEnumerator TypeSentence (string sentence)
    {
        dialougeText.text = string.Empty;
        foreach (char letter in sentence.ToCharArray())
        {
            dialougeText.text += letter;
            // Waits one frame per character, so a 40-character sentence takes 40 frames.
            yield return null;
        }
    }

    void EndDialouge()
    {
        Debug.Log("End of conversation");
    }
   
}
