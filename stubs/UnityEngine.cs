// Plain stand-in for Unity, the host: only what src/ and example/ call.
namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Component GetComponent(Type type) => gameObject.GetComponent(type);
}

public class MonoBehaviour : Component { }
public class Collider2D : Component { }
public class Collision2D { public GameObject gameObject; }

public class GameObject
{
    static Dictionary<string, GameObject> named = new();
    List<Component> components = new();
    public string tag;
    public Transform transform;

    public GameObject(string name)
    {
        named[name] = this;
        transform = AddComponent<Transform>();
    }

    /// <summary>
    /// A name that was never created throws KeyNotFoundException here, where Unity's Find returns
    /// null.
    /// </summary>
    public static GameObject Find(string name) => named[name];

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
}

public class Transform : Component
{
    List<Transform> children = new();
    public System.Numerics.Vector3 position;
    public Transform GetChild(int index) => children[index];
    public void SetParent(Transform parent) => parent.children.Add(this);
}

public class Animation : Component { public string played; public void Play(string name = "default") => played = name; }
public class AudioSource : Component { public int plays; public void Play() => plays++; }
public class TextMesh : Component { public string text; public Color color; }
public record struct Color(float r, float g, float b, float a);

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Application
{
    public static string loadedLevelName;
    /// <summary>
    /// Only records the name, while Unity loads that level.
    /// </summary>
    public static void LoadLevel(string name) => loadedLevelName = name;
}
