// Stands in for the Unity engine: no physics, rendering or clock. Coroutines run through at once;
// Debug.Log prints what Unity would show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class HideInInspector : Attribute { }
public record WaitForSeconds(float seconds);
public record struct Vector3(float x, float y, float z);
public class Collision { public GameObject gameObject; }
public class Collider : Component { public bool enabled = true; }
public static class Physics { public static void IgnoreLayerCollision(int layer1, int layer2) { } }
public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Debug
{
    public static List<string> Lines = new();

    public static void Log(object message)
    {
        Lines.Add($"{message}");
        Console.WriteLine(message);
    }
}

public class Object
{
    public string name;
    /// <summary>
    /// This stub only logs; Unity destroys the object after t seconds.
    /// </summary>
    public static void Destroy(Object obj, float t) => Debug.Log($"{obj.name} destroyed after {t} s");
    public static T FindObjectOfType<T>() => GameObject.All.SelectMany(g => g.components).OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
    public static List<GameObject> All = new();
    internal List<Component> components = new();
    public Transform transform;
    public string tag;

    public GameObject(string name)
    {
        this.name = name;
        All.Add(this);
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this, name = name };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T[] GetComponentsInChildren<T>() =>
        All.Where(g => g.transform.IsChildOf(transform)).SelectMany(g => g.components.OfType<T>()).ToArray();

    public bool CompareTag(string tag) => this.tag == tag;

    /// <summary>
    /// This stub only logs; Unity also changes the object's active state.
    /// </summary>
    public void SetActive(bool value) => Debug.Log($"{name} {(value ? "shown" : "hidden")}");

    /// <summary>
    /// This stub silently skips objects with no matching method, whereas Unity by default logs an
    /// error when no receiver is found.
    /// </summary>
    public void SendMessage(string methodName, object value = null) => components.ForEach(c => c.GetType()
        .GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, value == null ? null : [value]));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 position;
    public bool IsChildOf(Transform root) => this == root || parent != null && parent.IsChildOf(root);
}

public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }

public class Animator : Component { public void SetInteger(string name, int value) => Debug.Log($"{this.name} {name} = {value}"); }

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine)
    {
        // This stub runs the whole routine at once and ignores every yield, so WaitForSeconds does
        // not wait; Unity resumes the routine on later frames.
        while (routine.MoveNext()) { }
    }
}
