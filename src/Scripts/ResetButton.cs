/*
 * Fires ResetOnClick and shows resetSuccessful only when resetText reads exactly RESET,
 * case-sensitive; any other text shows incorrectText.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResetButton : MonoBehaviour
{
    public Text resetText;

    public GameObject incorrectText;

    public GameObject resetSuccessful;

    public delegate void ClickReset();
    public static event ClickReset ResetOnClick;

    public void ResetEverything()
    {
        if (resetText.text == "RESET")
        {
            if (ResetOnClick != null)
            {
                // SaveDeleteScript instances subscribe and clear their stored text.
                ResetOnClick();
            }
            resetSuccessful.SetActive(true);
        }
        else if (resetText.text != "RESET")
        {
            incorrectText.SetActive(true);
        }
    }
}
