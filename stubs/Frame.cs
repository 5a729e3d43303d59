// Stand-in for the Unity engine's player loop, and a renderer that prints.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Frame
{
    public static List<GameObject> Objects = new();
    internal static List<GameObject> destroyed = new();
    static HashSet<MonoBehaviour> started = new();

    // Objects made during a frame take part from the next one.
    public static void Run(float deltaTime, params string[] held)
    {
        Input.last = Input.held;
        Input.held = held;
        Time.deltaTime = deltaTime;
        var scene = Objects.ToList();
        foreach (var method in new[] { "Start", "Update" })
        {
            foreach (var script in scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()))
            {
                // Start and Update are looked up only as non-public methods here, while Unity
                // calls them at any access level.
                if (method == "Update" || started.Add(script)) script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
            }
        }
        foreach (var gameObject in destroyed)
        {
            Drop(gameObject);
            gameObject.transform.SetParent(null);
        }
        destroyed.Clear();
    }

    public static string Render() => string.Join("\n", Objects.Where(g => g.activeInHierarchy)
        .Select(g => g.name + " " + g.transform.position + string.Concat(g.components.Select(c => c.Show()))));

    static void Drop(GameObject gameObject)
    {
        Objects.Remove(gameObject);
        foreach (Transform child in gameObject.transform)
        {
            Drop(child.gameObject);
        }
    }
}
