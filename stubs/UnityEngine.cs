// Plain stand-in for the Unity engine, which is not rebuilt here: no drawing, sound or device.
// The caller plays the engine: it adds components, calls their hooks and sets Time, Input and Camera.main.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    public static List<Object> kept = new();
    public static void DontDestroyOnLoad(Object target) => kept.Add(target);
    /// <summary>
    /// Only null gives false here, whereas Unity also treats a destroyed object as false.
    /// </summary>
    public static implicit operator bool(Object o) => o != null;
}

public class GameObject : Object
{
    public string tag;
    public List<Component> components = new();
    public Transform transform;

    public GameObject() => transform = (Transform)AddComponent(typeof(Transform));

    public Component AddComponent(Type type)
    {
        // No hook such as Awake is called here, unlike Unity, which calls Awake on a new
        // MonoBehaviour during AddComponent.
        var component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public GUIText guiText => gameObject.components.OfType<GUIText>().FirstOrDefault();
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour
{
    public static void print(object message) => Console.WriteLine(message);
}

public class GUIText : Behaviour { public string text; }

public class AudioClip : Object { }

public enum AudioRolloffMode { Logarithmic }

public class AudioSource : Behaviour
{
    public bool playOnAwake = true, loop, isPlaying;
    public AudioRolloffMode rolloffMode;
    public float volume = 1;
    public AudioClip clip;
    /// <summary>
    /// Only sets the flag, which nothing clears; in Unity isPlaying turns false once a clip that
    /// does not loop ends.
    /// </summary>
    public void Play() => isPlaying = true;
}

// Moves, never rotates.
public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    /// <summary>
    /// Subtracts the position only, ignoring rotation and scale, which Unity's version applies.
    /// </summary>
    public Vector3 InverseTransformPoint(float x, float y, float z) => new Vector3(x, y, z) - position;
}

// Looks along +z, one world unit to a pixel, the screen's origin at the camera.
public class Camera : Behaviour
{
    public static Camera main;
    public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + p;
    public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = transform.position + new Vector3(p.x, p.y, 0) };
}

// A box of size centred on its object.
public class Collider : Component
{
    public static List<Collider> all = new();
    public Vector3 size = new Vector3(1, 1, 1);
    public Collider() => all.Add(this);
}

public struct Ray { public Vector3 origin; }

public struct RaycastHit { public Collider collider; }

public static class Physics
{
    // The nearest collider whose near face the ray, along +z, reaches within maxDistance.
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = new RaycastHit();
        foreach (Collider c in Collider.all)
        {
            Vector3 d = c.transform.position - ray.origin;
            float distance = d.z - c.size.z / 2;
            if (Math.Abs(d.x) <= c.size.x / 2 && Math.Abs(d.y) <= c.size.y / 2 && distance >= 0 && distance <= maxDistance)
            {
                maxDistance = distance;
                hitInfo.collider = c;
            }
        }
        return hitInfo.collider != null;
    }
}

public static class Time { public static float deltaTime, timeScale = 1; }

public static class Input { public static Touch[] touches = new Touch[0]; }

public enum TouchPhase { Began, Moved }

public struct Touch
{
    public Vector2 position;
    public TouchPhase phase;
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
    public override string ToString() => $"({x:f1}, {y:f1}, {z:f1})";
}

// Keeps only the direction that +z is turned to.
public struct Quaternion
{
    public Vector3 forward;
    public static Quaternion LookRotation(Vector3 forward) => new Quaternion { forward = forward };
}
