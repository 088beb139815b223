// Stand-in for the Unity engine.
namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Only a null check in this stub, unlike Unity, where a destroyed component also converts to
    /// false.
    /// </summary>
    public static implicit operator bool(Component component) => component is not null;
}

public class MonoBehaviour : Component
{
    public virtual void Main() { }
    public virtual void Start() { }
    public virtual void Update() { }
    public virtual void LateUpdate() { }
}

public class GameObject
{
    public string name;
    public Transform transform;
    public bool activeSelf = true;
    internal List<Component> components = new();
    /// <summary>
    /// The transform is not added to components, so GetComponent&lt;Transform&gt;() gives null
    /// here, unlike Unity.
    /// </summary>
    public GameObject(string name) => (this.name, transform) = (name, new Transform { gameObject = this });
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Transform : Component
{
    public Vector3 position, eulerAngles;
    public Transform parent;
    /// <summary>
    /// Adds the angles directly without wrapping them to 0–360, unlike Unity.
    /// </summary>
    public void Rotate(Vector3 eulers) => eulerAngles += eulers;
    public void LookAt(Vector3 point)
    {
        var d = point - position;
        eulerAngles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), MathF.Atan2(d.x, d.z), 0) * (180 / MathF.PI);
    }
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 zero => new();
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public static Vector3 operator /(Vector3 a, float f) => a * (1 / f);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    System.Numerics.Quaternion rotation;
    public static Quaternion Euler(float x, float y, float z) =>
        new() { rotation = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180) };
    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        var turned = System.Numerics.Vector3.Transform(new(v.x, v.y, v.z), q.rotation);
        return new(turned.X, turned.Y, turned.Z);
    }
}

public static class Mathf
{
    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public static class Time
{
    public static float deltaTime;
}

public static class Random
{
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}

public static class PlayerPrefs
{
    /// <summary>
    /// Kept in memory only, unlike Unity, which saves these values to disk.
    /// </summary>
    static readonly Dictionary<string, int> ints = new();
    public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public class Renderer : Component
{
    public Material material = new();
}

public class Material
{
    readonly Dictionary<string, float> floats = new();
    public void SetFloat(string name, float value) => floats[name] = value;
    public float GetFloat(string name) => floats[name];
}
