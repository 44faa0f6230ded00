// A plain stand-in for Unity's scene loading, not Unity: example/ builds the scenes.
using System;

namespace UnityEngine.SceneManagement;

public record Scene(string name);

public static class SceneManager
{
    public static Action<string> sceneBuilder;
    static Scene activeScene;

    public static Scene GetActiveScene() => activeScene;

    /// <summary>
    /// Loads at once here; Unity finishes loading next frame.
    /// </summary>
    public static void LoadScene(string sceneName)
    {
        GameObject.sceneObjects.ForEach(o => o.SetActive(false));
        GameObject.sceneObjects.Clear();
        activeScene = new Scene(sceneName);
        sceneBuilder(sceneName);
    }
}
