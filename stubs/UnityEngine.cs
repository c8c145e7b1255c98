// Stand-in for the Unity engine: only what the scripts and the host (example/) call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
}

public struct Bounds
{
    public Vector3 min, max;
}

public class GameObject
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;
    List<Component> componentes = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
    }

    public bool CompareTag(string tag) => this.tag == tag;
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => (T)(object)componentes.Find(componente => componente is T);

    public T AddComponent<T>() where T : Component, new()
    {
        var componente = new T { gameObject = this };
        componentes.Add(componente);
        return componente;
    }

    /// <summary>
    /// Skips components without the method and stays silent when none has it, unlike Unity, whose
    /// default SendMessage logs an error with no receiver.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var componente in componentes)
        {
            var metodo = componente.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            metodo?.Invoke(componente, metodo.GetParameters().Length > 0 ? new[] { value } : null);
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);
}

public class Transform : Component
{
    Transform padre;
    public Vector3 localPosition;
    Vector3 origen => padre?.position ?? default;

    public Vector3 position
    {
        get => origen + localPosition;
        set => localPosition = value - origen;
    }

    public Transform parent
    {
        get => padre;
        set => (padre, position) = (value, position);
    }

    public void Translate(float x, float y, float z) => localPosition += new Vector3(x, y, z);
}

public class RectTransform : Transform
{
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    /// <summary>
    /// Adds the force straight to velocity, unlike Unity, which applies it through physics scaled
    /// by mass.
    /// </summary>
    public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
}

public class Collider2D : Component
{
}

public class Collision2D
{
    public GameObject gameObject;
}

public class Renderer : Component
{
    public Vector3 extents;
    public Bounds bounds => new Bounds { min = transform.position - extents, max = transform.position + extents };
}

public class AudioSource : Component
{
    public void Play() => Console.WriteLine("suena " + gameObject.name);
}

public enum KeyCode
{
    Space
}

/// <summary>
/// Each method ignores its argument and returns a field that the host sets, unlike Unity, which
/// reads real input.
/// </summary>
public static class Input
{
    public static float vertical;
    public static bool mouseButton, spaceDown;
    public static Vector3 mousePosition;
    public static float GetAxisRaw(string axisName) => vertical;
    public static bool GetMouseButton(int button) => mouseButton;
    public static bool GetKeyDown(KeyCode key) => spaceDown;
}

public static class Screen
{
    public static int height = 600;
}

public static class Time
{
    public static float deltaTime = 0.1f;
}
