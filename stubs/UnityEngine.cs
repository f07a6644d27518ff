// Stand-in for the parts of Unity's UnityEngine that InterfaceHandler calls; no engine runs here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public bool enabled;

    // No frames: runs to its end at once.
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext())
            Time.time += routine.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime;
    }
}

public class GameObject
{
    public string name;
    public bool activeSelf = true;
    public Transform transform;
    private List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
}

public class Transform : Component, IEnumerable
{
    private List<Transform> children = new();
    public Vector3 localPosition;
    public void SetParent(Transform parent) => parent.children.Add(this);
    public Transform GetChild(int index) => children[index];
    public Transform FindChild(string name) => children.Find(child => child.gameObject.name == name);
    public IEnumerator GetEnumerator() => children.GetEnumerator();
}

public class Animator : Component
{
    public List<string> triggers = new();
    public void SetTrigger(string name) => triggers.Add(name);
}

public record struct Color(float r, float g, float b);

public record struct Vector3(float x, float y, float z)
{
    /// <summary>
    /// This does not clamp t to the range 0 to 1, unlike Unity's Vector3.Lerp.
    /// </summary>
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
        new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
}

public record WaitForSeconds(float seconds);

public static class Time
{
    public static float time;
    public const float deltaTime = 0.1f;
}

public static class Application
{
    /// <summary>
    /// This prints the address instead of opening it as Unity does, and the tests read that output.
    /// </summary>
    public static void OpenURL(string url) => System.Console.WriteLine("OpenURL " + url);
}
