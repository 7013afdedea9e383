// A plain stand-in for the Unity engine, not Unity itself: the values, components and services the
// game's scripts use. Nothing is drawn, played or simulated; components keep the values set on them.
// The log goes to standard error, apart from what a host prints.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0f, 0f, 0f);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public struct RaycastHit2D
    {
    }

    public enum KeyCode
    {
        Space = 32,
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Input
    {
        /// <summary>True in the frame whose Engine.Frame call named the key.</summary>
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
    }

    /// <summary>Kept in memory for the process; a key never set gives the default.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => key != null && prefs.TryGetValue(key, out var value) && value is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static string GetString(string key, string defaultValue = "") => key != null && prefs.TryGetValue(key, out var value) && value is string s ? s : defaultValue;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Application
    {
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);

        /// <summary>There is no player to close here.</summary>
        public static void Quit()
        {
        }
    }

    public static class Physics2D
    {
        /// <summary>An enabled collider on an active object of a layer in the mask, whose position lies within the radius.</summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            return Engine.objects.Where(o => o.activeInHierarchy && (layerMask & (1 << o.layer)) != 0)
                .SelectMany(o => o.components).OfType<Collider2D>()
                .FirstOrDefault(c => c.enabled && Distance(c.transform.position, point) <= radius);
        }

        static float Distance(Vector2 a, Vector2 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    /// <summary>A contact the host hands to OnCollisionEnter2D and OnCollisionExit2D.</summary>
    public class Collision2D
    {
        public Collision2D(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    /// <summary>Keeps its parameters; a trigger reads back as a bool that is set.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetTrigger(string name) => bools[name] = true;
        public void SetFloat(string name, float value) => floats[name] = value;
        public void SetBool(string name, bool value) => bools[name] = value;
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    /// <summary>Plays no sound; it only knows whether it is playing.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
    }

    public class Camera : Behaviour
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) => this.text = text;

        public string text { get; }
    }

    public class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines)
        {
        }
    }

    public class ExecuteInEditMode : Attribute
    {
    }
}
