// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that the
// game's scripts call, and what the host needs to call them and read the game's state back.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        bool destroyed;
        /// <summary>
        /// Destroy takes effect at once here, so the object tests false right away; Unity destroys
        /// it after the current frame's update.
        /// </summary>
        public static void Destroy(Object o) => o.destroyed = true;
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;
    }

    public class GameObject : Object
    {
        public string tag;
        public Transform transform = new();
        readonly List<Component> components = new();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string name, object value = null)
        {
            foreach (var c in components)
            {
                var m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public class Collider2D : Component { }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Transform
    {
        public Vector3 localScale = new(1, 1, 1), eulerAngles;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    }

    public enum KeyCode { Space }

    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static HashSet<KeyCode> keysDown = new();

        public static float GetAxis(string name) => axes.GetValueOrDefault(name);
        /// <summary>
        /// Returns GetAxis unchanged; in Unity, GetAxis is smoothed and GetAxisRaw is not.
        /// </summary>
        public static float GetAxisRaw(string name) => GetAxis(name);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string activeSceneName { get; private set; }
        /// <summary>
        /// Sets the name at once; Unity's LoadScene finishes loading in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName) => activeSceneName = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
