/*
 * Persists one InputField's text in PlayerPrefs under a key built from the scene and hierarchy
 * names: Start loads it, every edit writes it, the save event flushes it to disk and the reset
 * event clears it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SaveDeleteScript : MonoBehaviour
{
    public InputField inputField;

    public Text thisInputField;

    public GameObject textField;

    public Text thisPlaceHolderText;

    public GameObject thisPlaceHolder;

    public string getSceneName;

    public string currentTextFieldText;

    public string idName;

    public void OnEnable()
    {
        ResetButton.ResetOnClick += ResetAllInfo;
        SaveButton.SaveOnClick += SaveAllInfo;
    }

    public void OnDisable()
    {
        ResetButton.ResetOnClick -= ResetAllInfo;
        SaveButton.SaveOnClick -= SaveAllInfo;
    }

    void Start()
    {
        // The object needs a parent and a grandparent, or accessing parent.parent throws.
        string getWindowName = transform.parent.parent.name + transform.parent.name;
        inputField = gameObject.GetComponent<InputField>();
        // Child order matters: child 0 is the placeholder and child 1 is the text object.
        textField = gameObject.transform.GetChild(1).gameObject;
        thisInputField = textField.GetComponent<Text>();
        thisPlaceHolder = gameObject.transform.GetChild(0).gameObject;
        thisPlaceHolderText = textField.GetComponent<Text>();
        // For example, scene Scene1, grandparent Sheet, parent Stats and object Name give the key
        // Scene1SheetStatsName.
        idName = SceneManager.GetActiveScene().name + getWindowName + gameObject.name;

        // GetString returns an empty string for a missing key.
        currentTextFieldText = PlayerPrefs.GetString(idName);
        inputField.text = currentTextFieldText;

        if(inputField.text == string.Empty)
        {
            inputField.text = thisPlaceHolderText.text;
        }
        else
        {
            inputField.text = currentTextFieldText;
        }

        // The listener is added after loading, so the initial text assignments are not written
        // back.
        inputField.onValueChanged.AddListener(delegate {
            ValueChangeCheck();
        });
    }

    private void Update()
    {
        currentTextFieldText = inputField.text;
    }

    private void ValueChangeCheck()
    {
        PlayerPrefs.SetString(idName, inputField.text);
    }

    public void SaveAllInfo()
    {
        PlayerPrefs.SetString(idName, currentTextFieldText);
        PlayerPrefs.Save();
    }

    public void ResetAllInfo()
    {
        inputField.text = string.Empty;
        PlayerPrefs.SetString(idName, string.Empty);
        inputField.text = thisPlaceHolderText.text;
    }
}
