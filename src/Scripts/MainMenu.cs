/*
 * Enables its own Button only while sheetName holds text, and loads scenes Scene1 to Scene10 by
 * name from button callbacks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public InputField sheetName;

    private Button button;



    void Start()
    {
        // A Button must sit on this same GameObject, because Update uses it every frame.
        button = gameObject.GetComponent<Button>();
    }

    void Update()
    {
        // This is checked again each frame, so clearing the field disables the button again at
        // once.
        if (sheetName.text == string.Empty)
        {
            button.interactable = false;
        }
        else if (sheetName.text != string.Empty)
        {
            button.interactable = true;
        }
    }

    public void Scene1()
    {
        // The name must match a scene in the build settings, or loading fails.
        SceneManager.LoadScene("Scene1");
    }

    public void Scene2()
    {
        SceneManager.LoadScene("Scene2");
    }

    public void Scene3()
    {
        SceneManager.LoadScene("Scene3");
    }

    public void Scene4()
    {
        SceneManager.LoadScene("Scene4");
    }

    public void Scene5()
    {
        SceneManager.LoadScene("Scene5");
    }

    public void Scene6()
    {
        SceneManager.LoadScene("Scene6");
    }

    public void Scene7()
    {
        SceneManager.LoadScene("Scene7");
    }

    public void Scene8()
    {
        SceneManager.LoadScene("Scene8");
    }

    public void Scene9()
    {
        SceneManager.LoadScene("Scene9");
    }

    public void Scene10()
    {
        SceneManager.LoadScene("Scene10");
    }
}
