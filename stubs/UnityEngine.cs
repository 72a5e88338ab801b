// Stand-in for the Unity engine's core types: only the members the scripts and the start call.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public virtual string name { get; set; }

    /// <summary>
    /// Only a null check here, whereas Unity also treats destroyed objects as false.
    /// </summary>
    public static implicit operator bool(Object o) => o != null;

    // Finds components on objects active in the hierarchy only.
    public static T[] FindObjectsOfType<T>() => GameObject.all.Where(g => g.transform.parent == null).SelectMany(g => g.transform.GetComponentsInChildren<T>(false)).ToArray();
}

public class GameObject : Object
{
    internal static readonly List<GameObject> all = new();
    internal readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public void SetActive(bool value) => activeSelf = value;

    /// <summary>
    /// Unlike Unity, this stub calls no Awake or OnEnable on the new component. Adding a
    /// RectTransform also leaves the original Transform in place.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    // Calls the named method, private ones too, on each component of the object and its active children.
    public void BroadcastMessage(string methodName)
    {
        foreach (var c in transform.GetComponentsInChildren<Component>(false))
        {
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public override string name => gameObject.name;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    public T[] GetComponentsInChildren<T>(bool includeInactive) => !includeInactive && !gameObject.activeSelf ? [] : gameObject.components.OfType<T>()
        .Concat(GameObject.all.Where(g => g.transform.parent == transform).SelectMany(g => g.transform.GetComponentsInChildren<T>(includeInactive))).ToArray();
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Transform parent { get; private set; }

    public void SetParent(Transform value) => parent = value;
}

public class RectTransform : Transform
{
    public Vector2 sizeDelta;
}

public struct Vector2
{
    public float x;
}

public static class Mathf
{
    public static int RoundToInt(float f) => (int)System.Math.Round(f);
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}

public static class Random
{
    // The maximum is excluded.
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public class SerializeField : System.Attribute
{
}

// Keeps its values in PlayerPrefs.txt in the working folder, one key=value a line.
public static class PlayerPrefs
{
    const string Path = "PlayerPrefs.txt";
    static readonly Dictionary<string, string> values = File.Exists(Path) ? File.ReadAllLines(Path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new();

    public static bool HasKey(string key) => values.ContainsKey(key);

    public static string GetString(string key) => values.GetValueOrDefault(key, "");

    public static void SetString(string key, string value)
    {
        values[key] = value;
        // The whole file is rewritten on every set. Unity instead writes prefs to disk on Save or
        // on quit.
        File.WriteAllLines(Path, values.Select(p => p.Key + "=" + p.Value));
    }

    public static int GetInt(string key, int defaultValue) => int.TryParse(GetString(key), out var value) ? value : defaultValue;

    public static void SetInt(string key, int value) => SetString(key, value.ToString());

    public static void DeleteAll()
    {
        values.Clear();
        File.Delete(Path);
    }
}
