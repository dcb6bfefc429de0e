// A plain stand-in for the Unity engine, which is not rebuilt here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour { }

public class Collider : Component { }

public class Transform : Component
{
    public Quaternion rotation = Quaternion.Identity;

    public void Rotate(float x, float y, float z)
    {
        const float radians = MathF.PI / 180;
        rotation *= Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians);
    }
}

public class GameObject
{
    public string name;
    public Transform transform;
    public bool activeSelf = true;
    private List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SetActive(bool value) => activeSelf = value;

    /// <summary>
    /// Unity logs an error when no component has the method, but this stub silently skips it.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, value == null ? null : new[] { value });
        }
    }
}

public static class Time
{
    /// <summary>
    /// A settable field here, while Unity's Time.deltaTime is read-only and is set by the engine
    /// each frame.
    /// </summary>
    public static float deltaTime;
}

public static class Application
{
    public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program")).FullName;
    public static string loadedLevelName;
    public static event Action quitting;

    public static void LoadLevel(string name) => loadedLevelName = name;

    // There is no browser here.
    public static void OpenURL(string url) => Console.WriteLine("Opened " + url);

    public static void Quit() => quitting?.Invoke();
}
