/*
 * Raises SaveOnClick, which SaveDeleteScript handles by writing and flushing PlayerPrefs, then
 * logs that it was sent.
 */
using UnityEngine;

public class SaveButton : MonoBehaviour
{

    public delegate void ClickOnSave();
    public static event ClickOnSave SaveOnClick;


    public void SaveEverything()
    {
        if(SaveOnClick != null)
        {
            SaveOnClick();
        }

        print("sent save event");
    }
}
