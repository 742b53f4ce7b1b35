// A stand-in for the Unity engine: only what this project calls. It draws nothing, so keeps no
// rotation; with no clock, a coroutine runs to its end at once; with no sound, a clip's name is
// printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
}

public struct Vector3
{
    public float x, y, z;

    public static implicit operator Vector3(Vector2 v) => new Vector3 { x = v.x, y = v.y };
}

public struct Quaternion
{
    public static Quaternion Euler(float x, float y, float z) => new Quaternion();
}

public struct Color
{
    public float r, g, b, a;

    public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
}

public struct Bounds
{
    public Vector3 min, max;
}

public class WaitForSeconds
{
    public WaitForSeconds(float seconds)
    {
    }
}

public static class Random
{
    private static System.Random random = new();

    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public class Object
{
    public string name;

    /// <summary>
    /// Unlike Unity, which clones the original's components, tag and layer, this copy keeps only
    /// the name and takes the given position.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new GameObject(original.name) { transform = { position = position } };

    /// <summary>
    /// The delay t is ignored here and the object leaves the scene at once; Unity destroys it after
    /// t seconds.
    /// </summary>
    public static void Destroy(GameObject obj, float t = 0) => GameObject.scene.Remove(obj);
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();

    public int layer;
    public string tag;
    public Transform transform = new();
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        typeof(T).GetMethod("Awake")?.Invoke(component, null);
        return component;
    }

    /// <summary>
    /// An undefined tag gives an empty array here, unlike Unity, which throws.
    /// </summary>
    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.FindAll(o => o.tag == tag).ToArray();
}

public class Transform
{
    public Vector3 position;
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext())
        {
        }
    }
}

public class Camera : Component
{
    public static Camera main = new GameObject("Main Camera").AddComponent<Camera>();
}

public class SpriteRenderer : Component
{
    public Color color;
}

public class AudioClip : Object
{
}

public class AudioSource
{
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine(clip.name);
}

public class Collider2D : Component
{
    public Bounds bounds;

    public bool OverlapPoint(Vector2 point) => Distance(point) == 0;

    internal float Distance(Vector3 point) => float.Hypot(point.x - Math.Clamp(point.x, bounds.min.x, bounds.max.x), point.y - Math.Clamp(point.y, bounds.min.y, bounds.max.y));
}

public static class Physics2D
{
    public static Collider2D[] OverlapCircleAll(Vector3 point, float radius, int layerMask) => GameObject.scene.SelectMany(o => o.components).OfType<Collider2D>().Where(c => (layerMask >> c.gameObject.layer & 1) == 1 && c.Distance(point) <= radius).ToArray();
}
