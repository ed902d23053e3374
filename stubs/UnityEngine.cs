// A plain stand-in for the Unity engine: nothing is drawn or heard.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public static class UnitySpellings
{
    extension(ref Vector3 vector)
    {
        public float x { get => vector.X; set => vector.X = value; }
        public float y { get => vector.Y; set => vector.Y = value; }
        public float z { get => vector.Z; set => vector.Z = value; }
    }
    extension(Vector3)
    {
        public static Vector3 right => Vector3.UnitX;
        public static Vector3 left => -Vector3.UnitX;
        public static Vector3 forward => Vector3.UnitZ;
    }
    extension(Quaternion)
    {
        public static Quaternion identity => Quaternion.Identity;
        public static Quaternion AngleAxis(float angle, Vector3 axis) => Quaternion.CreateFromAxisAngle(Vector3.Normalize(axis), angle * MathF.PI / 180);
        public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.Transform(point, rotation);
    }
}

public record struct Vector2(float x, float y)
{
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public record struct Rect(float x, float y, float width, float height);
public record struct Color(float r, float g, float b, float a) { public static Color yellow => new(1, 0.92f, 0.016f, 1); }
public enum KeyCode { LeftArrow, RightArrow, Space }
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class RequireComponent(Type type) : Attribute { public Type type = type; }

public class Object
{
    public string name;
    public static Object[] FindObjectsOfType(Type type) => Engine.scene.SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
    public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
    public static Object Instantiate(Object original) => Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity);
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        Component component = original as Component;
        GameObject source = component?.gameObject ?? (GameObject)original;
        GameObject clone = Engine.Spawn(new(source.components.Select(c => (Component)c.MemberwiseClone()).ToArray()) { transform = { position = position } });
        return component == null ? clone : clone.components[source.components.IndexOf(component)];
    }
    /// <summary>
    /// This removes only a component, and does so at once; Unity also destroys whole GameObjects
    /// and defers it to frame end, while a GameObject here fails the cast.
    /// </summary>
    public static void Destroy(Object obj) => ((Component)obj).gameObject.components.Remove((Component)obj);
}

public class GameObject : Object
{
    public Transform transform = new();
    public List<Component> components;
    public GameObject(params Component[] with) => (components = [.. with]).ForEach(component => component.gameObject = this);
}

public class Transform { public Vector3 position; }

public class Component : Object
{
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;
    public Rigidbody rigidbody => GetComponent<Rigidbody>();
    public AudioSource audio => GetComponent<AudioSource>();
    public Animation animation => GetComponent<Animation>();
    public GUIText guiText => GetComponent<GUIText>();
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// This runs the routine to its end at once and ignores yielded WaitForSeconds, whereas Unity
    /// resumes it across frames after each wait.
    /// </summary>
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext())
        {
        }
    }
}

public record WaitForSeconds(float seconds);

public class Rigidbody : Component
{
    public bool isKinematic;
    public float mass = 1;
    Vector3 velocity;
    HashSet<Collider> entered = [];
    public void AddForce(Vector3 force) => velocity += force / mass * Engine.step;
    public void AddTorque(Vector3 torque) { }
    internal void Step()
    {
        velocity = isKinematic ? Vector3.Zero : velocity + Physics.gravity * Engine.step;
        transform.position += velocity * Engine.step;
        // This is a floor at y = 0, which Unity does not have.
        transform.position.Y = Math.Max(transform.position.Y, 0);
        foreach (Collider collider in FindObjectsOfType(typeof(Collider)))
        {
            if (Vector3.Distance(transform.position, collider.transform.position) < collider.radius && entered.Add(collider))
            {
                // This passes the trigger's own collider, where Unity passes the other one, and
                // only the trigger's object is told.
                Engine.Send(collider.gameObject, "OnTriggerEnter", collider);
            }
        }
    }
}

public static class Physics { public static Vector3 gravity = new(0, -9.81f, 0); }
public class Collider : Component { public float radius; }
public class AudioClip : Object { }
public class AudioSource : Component { public void Play() { } public void PlayOneShot(AudioClip clip) { } }
public class AnimationClip : Object { public string[] events; public bool loop; }

public class Animation : Component
{
    public AnimationClip clip;
    public AnimationClip[] clips;
    int frame;
    public void CrossFade(string animation) => (clip, frame) = (clips.First(c => c.name == animation), 0);
    public void Stop() => clip = null;
    internal void Sample()
    {
        if (clip != null && ++frame % 25 == 0 && (clip.loop || frame / 25 <= clip.events.Length))
        {
            Engine.Send(gameObject, clip.events[(frame / 25 - 1) % clip.events.Length]);
        }
    }
}

public class GUIText : Component { public string text = ""; }
public class GUIStyle { }
public class GUISkin : Object { }

public static class GUI
{
    public static GUISkin skin;
    public static List<string> shown = [];
    public static void Label(Rect position, string text, GUIStyle style = null) => shown.Add(text);
    public static bool Button(Rect position, string text)
    {
        shown.Add(text);
        return Input.pressed.Contains(text);
    }
}

public static class Screen { public static int width = 640, height = 480; }

public class Camera : Component
{
    public static Camera main => FindObjectOfType(typeof(Camera)) as Camera;
    /// <summary>
    /// This gives the offset from the camera, not Unity's 0-to-1 viewport coordinates.
    /// </summary>
    public Vector3 WorldToViewportPoint(Vector3 position) => position - transform.position;
}

public static class Gizmos { public static Color color; public static void DrawWireCube(Vector3 center, Vector3 size) { } }

public static class Input
{
    public static string[] pressed = [];
    public static bool GetKey(KeyCode key) => pressed.Contains(key.ToString());
    /// <summary>
    /// This is true on every frame the key is in pressed, unlike Unity, where only the first frame
    /// counts.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => GetKey(key);
}

public static class Time { public static float time; }
public static class Random { public static float value => System.Random.Shared.NextSingle(); }

public static class Application
{
    public static void LoadLevel(string name)
    {
        Engine.Broadcast("OnDestroy");
        Engine.scene.Clear();
        Engine.level(name);
    }
}

public static class Engine
{
    public const float step = 0.02f;
    public static List<GameObject> scene = [];
    public static Action<string> level;
    public static string screen;

    public static GameObject Spawn(GameObject gameObject)
    {
        scene.Add(gameObject);
        Send(gameObject, "Awake");
        Send(gameObject, "Start");
        return gameObject;
    }

    public static void Send(GameObject gameObject, string message, params object[] args)
    {
        // Disabled components get no message here, not even Awake, which Unity still calls.
        foreach (Component component in gameObject.components.Where(c => c.enabled).ToArray())
        {
            var method = component.GetType().GetMethod(message, Instance | Public | NonPublic);
            method?.Invoke(component, args.Take(method.GetParameters().Length).ToArray());
        }
    }

    public static void Broadcast(params string[] messages) => Array.ForEach(messages, message => scene.ToList().ForEach(gameObject => Send(gameObject, message)));

    public static void Frame()
    {
        GUI.shown.Clear();
        Broadcast("FixedUpdate", "Step", "Update", "Sample", "LateUpdate", "OnGUI");
        screen = string.Join(" | ", GUI.shown.Concat(from GUIText text in Object.FindObjectsOfType(typeof(GUIText)) where text.enabled && text.text != "" select text.text));
        Time.time += step;
    }
}
