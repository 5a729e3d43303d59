// Stand-in for the Unity engine, the host of src/'s scripts: only the members called.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    public string name;
    public override string ToString() => name;

    // Copies children too; references inside the copy point at its own parts.
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        var parts = new Dictionary<Object, Object>();
        GameObject Copy(GameObject from, Transform parent)
        {
            var copy = new GameObject(from.name) { activeSelf = from.activeSelf };
            copy.transform.SetParent(parent);
            copy.transform.localPosition = from.transform.localPosition;
            parts[from] = copy;
            foreach (var part in from.components)
            {
                parts[part] = part is Transform ? copy.transform : copy.Attach((Component)part.MemberwiseClone());
            }
            foreach (Transform child in from.transform)
            {
                Copy(child.gameObject, copy.transform);
            }
            return copy;
        }
        var copy = Copy((GameObject)original, null);
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        foreach (var part in parts.Values.OfType<Component>())
        {
            foreach (var field in part.GetType().GetFields())
            {
                if (field.GetValue(part) is Object value && parts.TryGetValue(value, out var own)) field.SetValue(part, own);
            }
        }
        return copy;
    }

    /// <summary>
    /// Only GameObjects can be destroyed here, since a component fails the cast, while Unity also
    /// destroys components.
    /// </summary>
    public static void Destroy(Object obj) => Frame.destroyed.Add((GameObject)obj);

    public static T FindObjectOfType<T>() where T : Object =>
        Frame.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
    internal List<Component> components = new();
    public Transform transform;
    public bool activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Frame.Objects.Add(this);
    }

    public bool activeInHierarchy => activeSelf && transform.parent?.gameObject.activeInHierarchy != false;
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() => Attach(new T());

    internal T Attach<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal virtual string Show() => "";
}

public class MonoBehaviour : Component { }

public class Transform : Component, IEnumerable
{
    public Transform parent;
    List<Transform> children = new();
    public Vector3 localPosition;
    public Quaternion rotation;
    Vector3 origin => parent?.position ?? default;

    /// <summary>
    /// World position is the parent's position plus the local offset, so unlike Unity, a parent's
    /// rotation neither turns its children nor passes to them.
    /// </summary>
    public Vector3 position
    {
        get => origin + localPosition;
        set => localPosition = value - origin;
    }

    public void SetParent(Transform newParent)
    {
        var world = position;
        parent?.children.Remove(this);
        parent = newParent;
        newParent?.children.Add(this);
        position = world;
    }

    public IEnumerator GetEnumerator() => children.GetEnumerator();
    internal override string Show() => rotation.forward == default ? "" : " facing " + rotation.forward;
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public override string ToString() => $"({x}, {y}, {z})";
}

// Keeps only the direction faced; zero is no rotation.
public record struct Quaternion(Vector3 forward)
{
    /// <summary>
    /// The vector keeps its given length, so rotation.forward can be (0, 0, 10), while a Unity
    /// rotation holds only a direction.
    /// </summary>
    public static Quaternion LookRotation(Vector3 forward) => new Quaternion(forward);
}

public class Camera : Component
{
    public float fieldOfView;
    /// <summary>
    /// Any active camera counts here, while Unity's Camera.main looks for the camera tagged
    /// MainCamera.
    /// </summary>
    public static Camera main => FindObjectOfType<Camera>();
    internal override string Show() => " fov " + fieldOfView;
}

public enum KeyCode { G, Tab }

public static class Input
{
    internal static string[] held = { }, last = held;
    public static bool GetButton(string buttonName) => held.Contains(buttonName);
    public static bool GetKeyDown(KeyCode key) => held.Contains($"{key}") && !last.Contains($"{key}");
    public static bool GetKeyUp(KeyCode key) => !held.Contains($"{key}") && last.Contains($"{key}");
}

public static class Time
{
    public static float deltaTime;
}

public class Animator : Component
{
    Dictionary<string, bool> bools = new();
    public void SetBool(string name, bool value) => bools[name] = value;
    internal override string Show() => string.Concat(bools.Select(b => $" {b.Key}={b.Value}"));
}

// No sound device here: prints.
public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}

public class AudioSource : Component
{
    /// <summary>
    /// Unity plays the clip through a temporary object, but here only a line is printed and no
    /// object is made.
    /// </summary>
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) =>
        System.Console.WriteLine($"sound {clip} at {position} volume {volume}");
}

public class AudioClip : Object { }

public class Renderer : Component
{
    public Material material;
    internal override string Show() => " material " + material;
}

public class Material : Object { }

public class Sprite : Object { }

public class Font : Object
{
    public static Font CreateDynamicFontFromOSFont(string fontname, int size) => new Font { name = fontname };
}

public record struct Color(float r, float g, float b, float a)
{
    public static Color white => new Color(1, 1, 1, 1);
}

// Assets that the host registered, out of the scene.
public static class Resources
{
    public static Dictionary<string, Object> Assets = new();
    /// <summary>
    /// A missing path throws KeyNotFoundException here, while Unity's Resources.Load returns null.
    /// </summary>
    public static Object Load(string path) => Assets[path];
}
