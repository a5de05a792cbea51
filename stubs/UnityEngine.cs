// Stand-in for the Unity engine, which is not rebuilt here.
namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 up => new(0, 1);
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
}

public record struct Vector3(float x, float y, float z);

public struct LayerMask;

public enum KeyCode
{
    Space = ' ',
    A = 'a',
    D = 'd'
}

public static class Input
{
    public static string keys;
    public static bool GetKey(KeyCode key) => keys.Contains((char)key);
    /// <summary>
    /// This returns true on every frame the key is held, unlike Unity, which reports only the frame
    /// it was pressed.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => GetKey(key);
    /// <summary>
    /// The axis name is ignored here, unlike Unity. The result jumps straight to -1, 0 or 1.
    /// </summary>
    public static float GetAxis(string axisName) => (GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.A) ? 1 : 0);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class GameObject
{
    public List<Component> components = new();
    public Transform transform;
    public string tag;
    public bool activeSelf = true;

    public GameObject() => transform = AddComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public void SetActive(bool value) => activeSelf = value;
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class Transform : Component
{
    public Vector3 position;
    public Vector3 localScale = new(1, 1, 1);
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class Animator : Component
{
    public void SetBool(string name, bool value) => Console.Write($"{name}={value} ");
}

public class Collider2D : Component
{
    public bool Overlaps(Vector3 point, float radius)
    {
        float dx = Math.Max(Math.Abs(point.x - transform.position.x) - 0.5f, 0);
        float dy = Math.Max(Math.Abs(point.y - transform.position.y) - 0.5f, 0);
        return dx * dx + dy * dy <= radius * radius;
    }
}

public class MonoBehaviour : Component
{
    public static float clock;
    public static List<(float time, MonoBehaviour target, string methodName)> invocations = new();
    public void Invoke(string methodName, float time) => invocations.Add((clock + time, this, methodName));
}

public static class Physics2D
{
    public static List<Collider2D> ground;
    /// <summary>
    /// The layer mask is ignored here, unlike Unity, so every ground box counts.
    /// </summary>
    public static bool OverlapCircle(Vector3 point, float radius, LayerMask mask) => ground.Any(c => c.Overlaps(point, radius));
}
