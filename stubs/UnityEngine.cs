// A plain stand-in for the Unity engine, not Unity: what src/Scripts and example/ use.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Returns nothing and copies only the root object, whereas Unity's Instantiate returns the
    /// clone and copies its children too.
    /// </summary>
    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
        var copies = new Dictionary<object, object> { [original] = copy, [original.transform] = copy.transform };
        copy.components.AddRange(original.components.Skip(1).Select(c => (Component)(copies[c] = c.MemberwiseClone())));
        foreach (var item in copies.Values)
        {
            foreach (var field in item.GetType().GetFields(Instance | Public | NonPublic))
            {
                if (field.GetValue(item) is object value && copies.TryGetValue(value, out var moved))
                {
                    field.SetValue(item, moved);
                }
            }
        }
        copy.transform.position = position;
        copy.transform.rotation = rotation;
    }

    /// <summary>
    /// Takes effect at once, whereas Unity destroys at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject gameObject)
    {
        gameObject.SetActive(false);
        GameObject.sceneObjects.Remove(gameObject);
    }
}

public class GameObject : Object
{
    public static List<GameObject> sceneObjects = new();
    public string name;
    public string tag;
    /// <summary>
    /// Writable here, unlike Unity's read-only activeSelf, and setting it directly delays OnEnable
    /// and OnDisable until the next Sync.
    /// </summary>
    public bool activeSelf = true;
    public List<Component> components = new();
    public Transform transform;

    public GameObject(string name, GameObject parent = null)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        transform.parent = parent?.transform;
        parent?.transform.children.Add(transform);
        sceneObjects.Add(this);
    }

    public bool activeInHierarchy => activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? true);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        activeSelf = value;
        Sync();
    }

    public static GameObject FindGameObjectWithTag(string tag) => sceneObjects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

    static void Sync() => sceneObjects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList().ForEach(b => b.Sync());

    public static void RunFrame()
    {
        Sync();
        var components = sceneObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();
        var behaviours = components.OfType<MonoBehaviour>().ToList();
        behaviours.ForEach(b => b.Tick());
        components.OfType<Rigidbody>().Where(r => r.useGravity).ToList().ForEach(r => r.Step());
        behaviours.ForEach(b => b.Send("LateUpdate"));
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string name => gameObject.name;
}

public class Transform : Component
{
    const float degree = MathF.PI / 180;
    /// <summary>
    /// A plain world position, so moving a parent leaves its children in place, unlike Unity.
    /// </summary>
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
    public Transform parent;
    public List<Transform> children = new();
    public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);

    public Transform GetChild(int index) => children[index];

    public void Rotate(float x, float y, float z) => rotation *= Quaternion.CreateFromYawPitchRoll(y * degree, x * degree, z * degree);
}

public class MonoBehaviour : Component
{
    bool running;
    bool started;
    IEnumerator routine;
    float waiting;

    public static void print(object message) => Console.WriteLine(message);

    public object Send(string method, params object[] args) => GetType().GetMethod(method, Instance | Public | NonPublic)?.Invoke(this, args);

    public void Sync()
    {
        if (running != gameObject.activeInHierarchy)
        {
            running = !running;
            Send(running ? "OnEnable" : "OnDisable");
        }
    }

    public void Tick()
    {
        if (!started)
        {
            started = true;
            routine = Send("Start") as IEnumerator;
        }
        Send("Update");
        if (routine != null && (waiting -= Time.deltaTime) <= 0)
        {
            waiting = routine.MoveNext() ? (routine.Current as WaitForSeconds)?.seconds ?? 0 : float.MaxValue;
        }
    }
}

public class Rigidbody : Component
{
    public bool useGravity;
    public Vector3 velocity;

    public void AddForce(Vector3 force) => velocity += force * 0.02f;

    public void Step()
    {
        var floor = GameObject.FindGameObjectWithTag("Floor");
        velocity.Y -= 9.81f * Time.deltaTime;
        transform.position += velocity * Time.deltaTime;
        if (transform.position.Y <= floor.transform.position.Y)
        {
            transform.position.Y = floor.transform.position.Y;
            // Landing switches gravity off, which Unity's physics never does.
            useGravity = false;
            gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Send("OnCollisionEnter", new Collision(floor)));
        }
    }
}

public record Collision(GameObject gameObject);

public record WaitForSeconds(float seconds);

public static class Time
{
    /// <summary>
    /// Fixed here, whereas Unity's deltaTime varies from frame to frame.
    /// </summary>
    public static float deltaTime = 1f / 60;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);

    public static Quaternion rotation => Quaternion.CreateFromYawPitchRoll(Angle(), Angle(), Angle());

    static float Angle() => System.Random.Shared.NextSingle() * 2 * MathF.PI;
}

public static class PlayerPrefs
{
    const string file = "PlayerPrefs.json";
    static Dictionary<string, string> prefs = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new();

    public static string GetString(string key) => prefs.GetValueOrDefault(key, "");

    public static void SetString(string key, string value) => prefs[key] = value;

    public static void Save() => File.WriteAllText(file, JsonSerializer.Serialize(prefs));
}
