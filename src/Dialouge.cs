/*
 * Serializable data for one conversation: the Seika text and the sentences typed out in order.
 */
using UnityEngine;

[System.Serializable]
public class Dialouge
{
    public string Seika;

    [TextArea(3, 10)]
    public string[] sentences;
}
