// Stand-in for the Unity engine: only the members that the scripts and example/Host.cs call.
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public class Object
{
    public static implicit operator bool(Object o) => o is not null;
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new();
    List<Component> components = new();
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string t) => tag == t;
    /// <summary>
    /// If no component has the method nothing happens, while Unity by default logs an error.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : [value]);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Rigidbody : Component { public Vector3 velocity; }
public class Renderer : Component { public Material sharedMaterial; }
public class Collision { public GameObject gameObject; }
public class ExecuteInEditMode : Attribute { }

public class Transform
{
    public Vector3 position, eulerAngles;
    public Vector3 TransformDirection(Vector3 d)
    {
        var r = N.Vector3.Transform(new(d.x, d.y, d.z), N.Quaternion.CreateFromYawPitchRoll(eulerAngles.y * MathF.PI / 180, eulerAngles.x * MathF.PI / 180, eulerAngles.z * MathF.PI / 180));
        return new(r.X, r.Y, r.Z);
    }
}

public class Material : Object
{
    Dictionary<string, Vector4> vectors = new();
    Dictionary<string, float> floats = new();
    public Vector4 GetVector(string name) => vectors.GetValueOrDefault(name);
    public void SetVector(string name, Vector4 value) => vectors[name] = value;
    public float GetFloat(string name) => floats.GetValueOrDefault(name);
    public void SetFloat(string name, float value) => floats[name] = value;
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public record struct Vector4(float x, float y, float z, float w)
{
    public static Vector4 operator *(Vector4 a, float d) => new(a.x * d, a.y * d, a.z * d, a.w * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2}, {w:F2})";
}

public static class Mathf
{
    public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
}

/// <summary>
/// Set by the caller, unlike Unity's read-only Time.time that the engine advances.
/// </summary>
public static class Time { public static float time; }

public enum KeyCode { LeftShift, RightShift }

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keys = new();
    /// <summary>
    /// Unlike Unity, GetAxis applies no smoothing, and an axis that is not set up gives 0 instead
    /// of throwing.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKey(KeyCode key) => keys.Contains(key);
}

public enum CursorLockMode { None, Locked }

public static class Cursor
{
    public static bool visible = true;
    public static CursorLockMode lockState;
}

public static class PlayerPrefs
{
    /// <summary>
    /// Kept in memory only, while Unity's PlayerPrefs persist between runs.
    /// </summary>
    static Dictionary<string, float> prefs = new();
    public static bool HasKey(string key) => prefs.ContainsKey(key);
    public static float GetFloat(string key) => prefs.GetValueOrDefault(key);
    public static void SetFloat(string key, float value) => prefs[key] = value;
}
