// A host in place of Unity's editor and player, not Unity: builds the scenes, takes commands, prints.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// LoadScene calls sceneBuilder to create the scene's objects, so the builder has to be set before
// the first load.
SceneManager.sceneBuilder = Build;
SceneManager.LoadScene("MainMenu");
// The first frame runs OnEnable and Start on every built script before the opening print.
GameObject.RunFrame();
Print();
string line;
while ((line = Console.ReadLine()) != null)
{
    // A limit of 3 keeps spaces inside typed text, and the appended "" keeps words[1] and words[2]
    // in range for short input: "type Canvas/Character/Name Sir Bob" gives ["type",
    // "Canvas/Character/Name", "Sir Bob", ""], and an empty line gives ["", ""].
    var words = line.Split(' ', 3).Append("").ToArray();
    // Targets are matched by their slash path among active objects only, and the first match wins
    // if two paths are equal.
    var target = GameObject.sceneObjects.FirstOrDefault(o => o.activeInHierarchy && Path(o) == words[1]);
    if (words[0] == "type" && target?.GetComponent<InputField>() is InputField field)
    {
        field.text = words[2];
    }
    else if (words[0] == "click" && target?.GetComponent<Button>() is Button button)
    {
        // A disabled button ignores the click, just as Print marks it "(disabled)".
        if (button.interactable)
        {
            button.onClick();
        }
    }
    else if (words[0] == "wait" && float.TryParse(words[1], out var seconds))
    {
        // Each pass advances one frame of Time.deltaTime, so "wait 1" runs about 60 frames, plus
        // the one that follows every command.
        for (var time = 0f; time < seconds; time += Time.deltaTime)
        {
            GameObject.RunFrame();
        }
    }
    else
    {
        Console.WriteLine("? commands: type PATH TEXT, click PATH, wait SECONDS");
    }
    // Every command, even an unknown one, is followed by one more frame and a fresh listing.
    GameObject.RunFrame();
    Print();
}
// Prefs reach the disk only here, once input ends.
PlayerPrefs.Save();

// Joins the names from the root down, for example "Canvas/Sheet1/Name".
static string Path(GameObject o) => o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;

static void Print()
{
    Console.WriteLine("Scene " + SceneManager.GetActiveScene().name);
    // The Placeholder and Text children of input fields are left out, because the field's own line
    // shows its text.
    foreach (var o in GameObject.sceneObjects.Where(o => o.activeInHierarchy && o.transform.parent?.gameObject.GetComponent<InputField>() == null))
    {
        Console.WriteLine(Path(o) + (o.GetComponent<InputField>() is InputField field ? " = " + field.text : "")
            + (o.GetComponent<Button>()?.interactable == false ? " (disabled)" : "")
            + (o.name.EndsWith("(Clone)") ? $" at {o.transform.position} {o.transform.rotation}" : ""));
    }
}

// The Text child becomes textComponent, which InputField.text reads and writes, and saved fields
// also get a SaveDeleteScript.
static InputField Field(string name, GameObject parent, bool saved)
{
    var gameObject = new GameObject(name, parent);
    var field = gameObject.AddComponent<InputField>();
    new GameObject("Placeholder", gameObject).AddComponent<Text>();
    field.textComponent = new GameObject("Text", gameObject).AddComponent<Text>();
    if (saved)
    {
        gameObject.AddComponent<SaveDeleteScript>();
    }
    return field;
}

// A click calls the named method on the script by reflection, so a name with no matching method
// does nothing.
static T Button<T>(string name, GameObject parent, string method) where T : MonoBehaviour, new()
{
    var gameObject = new GameObject(name, parent);
    var script = gameObject.AddComponent<T>();
    gameObject.AddComponent<Button>().onClick = () => script.Send(method);
    return script;
}

// "MainMenu" gets ten sheets, each with a Name field and an Open button that sends "Scene1" to
// "Scene10". Any other scene name gets the character sheet, save, menu, reset, dice and floor.
static void Build(string scene)
{
    var canvas = new GameObject("Canvas");
    for (var i = 1; i <= 10 && scene == "MainMenu"; i++)
    {
        var sheet = new GameObject("Sheet" + i, canvas);
        var sheetName = Field("Name", sheet, true);
        Button<MainMenu>("Open", sheet, "Scene" + i).sheetName = sheetName;
    }
    if (scene == "MainMenu")
    {
        return;
    }
    var character = new GameObject("Character", canvas);
    Field("Name", character, true);
    Field("Class", character, true);
    Button<SaveButton>("Save", canvas, "SaveEverything");
    Button<ReturnToMainMenu>("Menu", canvas, "LoadMainMenu");
    var reset = Button<ResetButton>("Reset", canvas, "ResetEverything");
    // The Confirm field and both message buttons sit under the reset button, so they are hidden
    // whenever it is.
    reset.resetText = Field("Confirm", reset.gameObject, false).textComponent;
    reset.incorrectText = Button<TurnThisOff>("Incorrect", reset.gameObject, "TurnOff").gameObject;
    reset.resetSuccessful = Button<TurnThisOff>("Successful", reset.gameObject, "TurnOff").gameObject;
    // Both messages start hidden.
    reset.incorrectText.activeSelf = false;
    reset.resetSuccessful.activeSelf = false;
    var roll = Button<CreateDice>("Roll", canvas, "WhenClicked");
    roll.DiceStartLocation = new GameObject("DiceStart").transform;
    roll.DiceStartLocation.position = new Vector3(0, 3, 0);
    roll.CameraStartLocation = new GameObject("CameraStart").transform;
    roll.CameraStartLocation.position = new Vector3(0, 5, -6);
    // An inactive parent keeps the dice and camera templates from ticking, printing or being found
    // by tag, while their clones have no parent and are active.
    var prefabs = new GameObject("Prefabs") { activeSelf = false };
    roll.Dice = new GameObject("Dice", prefabs) { tag = "Dice" };
    roll.Dice.AddComponent<RandomDiceRotation>().rb = roll.Dice.AddComponent<Rigidbody>();
    roll.thisCamera = new GameObject("Camera", prefabs);
    roll.thisCamera.AddComponent<CameraFollow>();
    Button<DiceDestroy>("Clear", canvas, "Destroy");
    // Rigidbody.Step finds the floor by this tag.
    new GameObject("Floor") { tag = "Floor" };
}
