// Stand-in for the Unity engine: only the members that src/ and example/Host.cs call.
// Forces change velocities at once; there is no physics step.
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
}

public enum KeyCode { UpArrow, DownArrow, RightArrow, LeftArrow }

public enum ForceMode { VelocityChange, Acceleration }

public static class Input
{
    // The keys that the host holds in this frame.
    public static KeyCode[] held = { };

    public static bool GetKey(KeyCode key) => held.Contains(key);
}

public static class Time
{
    /// <summary>
    /// Fixed at a quarter second per frame here, unlike Unity, where it is the measured time of the
    /// last frame.
    /// </summary>
    public static float deltaTime = 0.25f;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    public static event Action quitting;

    public static void Quit() => quitting?.Invoke();
}

public class ScriptableObject
{
}

public class Texture2D
{
}

public class Transform
{
    public Vector3 forward = new Vector3(0, 0, 1);
    public Vector3 up = new Vector3(0, 1, 0);
}

public class GameObject
{
    public Transform transform = new Transform();
    readonly List<Component> components = new List<Component>();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Calls the named method on each component that has one, as the engine calls Start and Update.
    public void SendMessage(string methodName)
    {
        foreach (var component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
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
}

public class Rigidbody : Component
{
    public Vector3 linearVelocity;
    public Vector3 angularVelocity;

    /// <summary>
    /// Ignores the mode and mass and adds the vector to velocity at once, unlike Unity, which
    /// applies it in the physics step as the ForceMode says.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode mode) => linearVelocity += force;

    public void AddTorque(Vector3 torque, ForceMode mode) => angularVelocity += torque;
}
