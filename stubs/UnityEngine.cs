// Stand-in for the Unity engine: the members that the scripts call. No physics, no rendering.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0f, 0f);
        public static Vector2 left => new Vector2(-1f, 0f);
        public static Vector2 right => new Vector2(1f, 0f);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    /// <summary>
    /// Removes the object at once; Unity delays destruction until the end of the frame.
    /// </summary>
    public class Object { public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj); }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new();
        internal readonly List<Component> components = new();
        public string tag;
        /// <summary>
        /// This transform is not in the components list, so GetComponent&lt;Transform&gt;() gives
        /// null and transform.gameObject is null, unlike Unity.
        /// </summary>
        public readonly Transform transform = new Transform();

        public GameObject() { scene.Add(this); }

        /// <summary>
        /// No tag check here: an undefined tag gives null, while Unity throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            (component as MonoBehaviour)?.Send("Awake", null);
            return component;
        }

        // Collisions and triggers come here: there is no physics.
        public void SendMessage(string methodName, object value)
        {
            // A message that no script receives is dropped silently; Unity's default logs an
            // error.
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                script.Send(methodName, value);
            }
        }
    }

    public class Component : Object { public GameObject gameObject { get; internal set; } }

    public class Transform : Component { public Vector3 localScale = new Vector3(1f, 1f, 1f); }

    public class Rigidbody2D : Component { public Vector2 velocity { get; set; } }

    public class Collider2D : Component { }

    public class Collision2D { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Time.Resume(routine);

        internal void Send(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public static class Time
    {
        private static readonly Dictionary<IEnumerator, float> waits = new();
        private static float time;

        internal static void Resume(IEnumerator routine)
        {
            waits.Remove(routine);
            if (routine.MoveNext())
            {
                waits[routine] = time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f);
            }
        }

        // Plays a frame: new scripts start, then due coroutines resume.
        public static void Advance(float seconds)
        {
            foreach (MonoBehaviour script in GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => !s.started).ToList())
            {
                script.started = true;
                script.Send("Start", null);
            }
            time += seconds;
            foreach (IEnumerator routine in waits.Where(w => w.Value <= time).Select(w => w.Key).ToList())
            {
                Resume(routine);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { public int pointerId { get; set; } }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }

    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        private static Scene activeScene;

        public static Scene GetActiveScene() => activeScene;

        // The scene's content is the engine's: this only clears the objects.
        public static void LoadScene(string sceneName)
        {
            // The switch happens during the call; Unity finishes a LoadScene in the next frame.
            GameObject.scene.Clear();
            activeScene = new Scene { name = sceneName };
        }
    }
}
