// Stand-in for the Unity engine (namespace UnityEngine): a plain replacement with only the members that
// src/ and example/ call, so the game's scripts run without Unity. No physics, rendering or sound: what a
// device would do is written as one line to standard output. Engine, at the bottom, is the stand-in's own
// player loop, which the example drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        /// <summary>
        /// Setting name on a component stores a value that the getter never reads. In Unity,
        /// setting it renames the game object.
        /// </summary>
        public string name { get { return this is Component c ? c.gameObject.name : objectName; } set { objectName = value; } }

        /// <summary>
        /// Removes the object at once, unlike Unity, which destroys it after the current frame's
        /// update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject g)
            {
                Engine.Sleep(g);
                g.transform.Siblings.Remove(g.transform);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour m) m.live = false;
            }
        }

        public static Object Instantiate(Object original)
        {
            var g = (GameObject)original;
            return Instantiate(original, g.transform.position, g.transform.rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Accepts only a GameObject, whereas Unity can also clone a component together with
            // its object.
            var clone = Clone((GameObject)original, null);
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Wake(clone);
            return clone;
        }

        static GameObject Clone(GameObject original, Transform parent)
        {
            var g = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            g.transform.parent = parent;
            g.transform.position = original.transform.position;
            g.transform.rotation = original.transform.rotation;
            foreach (var c in original.components)
            {
                // A shallow copy: fields that point at objects inside the template still point at
                // the template. Unity instead redirects them to the matching parts of the clone.
                var copy = (Component)c.MemberwiseClone();
                copy.gameObject = g;
                if (copy is MonoBehaviour m) m.awoken = m.started = m.live = false;
                g.components.Add(copy);
            }
            foreach (var child in original.transform.children) Clone(child.gameObject, g.transform);
            return g;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.kept.Add(((GameObject)target).transform);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.Active(Engine.roots).SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.roots.Add(transform);
        }

        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) Engine.Wake(this); else Engine.Sleep(this);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.Wake(this);
            return c;
        }

        /// <summary>
        /// A method that no script has is skipped silently, unlike Unity's default, which logs an
        /// error when no receiver is found.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var m in components.OfType<MonoBehaviour>().ToArray()) Engine.Call(m, methodName, value);
        }

        public static GameObject Find(string name)
        {
            // Matches only an exact name, unlike Unity, which also accepts a path such as
            // parent/child.
            return Engine.Active(Engine.roots).FirstOrDefault(g => g.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live;

        public static void print(object message) { Console.WriteLine(message); }

        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Engine.Routine { owner = this, steps = routine };
            if (r.Step()) Engine.routines.Add(r);
        }

        public void Invoke(string methodName, float time) { StartCoroutine(Invoker(methodName, time, -1)); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { StartCoroutine(Invoker(methodName, time, repeatRate)); }

        IEnumerator Invoker(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            while (true)
            {
                Engine.Call(this, methodName);
                if (repeatRate < 0) yield break;
                yield return new WaitForSeconds(repeatRate);
            }
        }
    }

    public class ScriptableObject : Object { }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName, menuName;
        public int order;
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field that is not relative to the parent, unlike Unity, where a child's world
        /// position follows its parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        internal List<Transform> Siblings { get { return parentTransform == null ? Engine.roots : parentTransform.children; } }

        public Transform parent
        {
            get { return parentTransform; }
            set { Siblings.Remove(this); parentTransform = value; Siblings.Add(this); }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation.eulerAngles = value; } }

        public Transform FindChild(string name) { return children.Find(t => t.name == name); }

        public void LookAt(Transform target)
        {
            var d = target.position - position;
            float flat = (float)Math.Sqrt(d.x * d.x + d.z * d.z);
            eulerAngles = new Vector3(Degrees(Math.Atan2(-d.y, flat)), Degrees(Math.Atan2(d.x, d.z)), 0);
        }

        static float Degrees(double radians) { return (float)(radians * 180 / Math.PI); }

        /// <summary>Turns a local direction by the rotation: roll about z, then pitch about x, then yaw about y.</summary>
        public Vector3 TransformDirection(Vector3 v)
        {
            var e = eulerAngles * (float)(Math.PI / 180);
            double sz = Math.Sin(e.z), cz = Math.Cos(e.z), sx = Math.Sin(e.x), cx = Math.Cos(e.x), sy = Math.Sin(e.y), cy = Math.Cos(e.y);
            double x = v.x * cz - v.y * sz, y = v.x * sz + v.y * cz, z = v.z;
            double y2 = y * cx - z * sx, z2 = y * sx + z * cx;
            return new Vector3((float)(x * cy + z2 * sy), (float)y2, (float)(z2 * cy - x * sy));
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = target - current;
            float m = d.magnitude;
            return m <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / m);
        }

        public override string ToString() { return $"({x:0.0}, {y:0.0}, {z:0.0})"; }
    }

    /// <summary>A rotation held as its Euler angles in degrees.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static int Range(int min, int max) { return source.Next(min, max); }

        public static Quaternion rotation
        {
            get { return new Quaternion { eulerAngles = new Vector3(source.Next(360), source.Next(360), source.Next(360)) }; }
        }
    }

    public static class Time
    {
        /// <summary>
        /// deltaTime is a fixed 0.02 s times timeScale, set by Engine.Frame rather than measured as
        /// in Unity.
        /// </summary>
        public static float time, deltaTime, timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held in memory only, unlike Unity, which saves the values between runs.
        /// </summary>
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out int v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName { get { return Engine.scenes[loadedLevel]; } }

        public static void LoadLevel(int index) { Engine.pendingLevel = index; }
        /// <summary>
        /// An unknown name yields index -1, which leaves no load pending, so nothing happens. Unity
        /// reports an error instead.
        /// </summary>
        public static void LoadLevel(string name) { LoadLevel(Array.IndexOf(Engine.scenes, name)); }
        public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            Engine.quit = true;
        }
    }

    public static class Handheld
    {
        public static void Vibrate() { Console.WriteLine("Vibrate"); }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.key == key; }
    }

    public class AnimationClip : Object { }

    public class Animation : Behaviour
    {
        string clip;
        /// <summary>
        /// Only records the name, so IsPlaying stays true for the last clip played indefinitely. In
        /// Unity a clip stops when it ends.
        /// </summary>
        public void Play(string animation) { clip = animation; }
        public bool IsPlaying(string name) { return clip == name; }
    }

    public class Animator : Behaviour { }

    public class Collider : Component { }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public class CharacterController : Component
    {
        /// <summary>
        /// Moves without collision, and SimpleMove adds no gravity, unlike Unity's controller.
        /// </summary>
        public void Move(Vector3 motion) { transform.position += motion; }
        public void SimpleMove(Vector3 speed) { transform.position += speed * Time.deltaTime; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            if (AudioListener.volume > 0) Console.WriteLine("Sound: " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Sprite : Object { }

    /// <summary>
    /// The stand-in's player loop: the scene's objects, callbacks found by name, coroutines on scaled
    /// time, and level loads at the end of a frame. The example sets the build order and the builder.
    /// </summary>
    public static class Engine
    {
        public static string[] scenes;
        public static Action<string> build;
        public static bool quit;
        public static KeyCode key;
        internal static int pendingLevel = -1;
        internal static bool building;
        internal static readonly List<Transform> roots = new List<Transform>(), kept = new List<Transform>();
        internal static readonly List<Routine> routines = new List<Routine>();

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            float until;

            public bool Step()
            {
                try
                {
                    if (!steps.MoveNext()) return false;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return false;
                }
                until = Time.time + (steps.Current is WaitForSeconds w ? w.seconds : 0);
                return true;
            }

            public bool Done() { return !owner.live || (Time.time >= until && !Step()); }
        }

        /// <summary>Clears every object, kept ones too, and the loop's state.</summary>
        public static void Reset()
        {
            foreach (var t in roots.ToArray()) Object.Destroy(t.gameObject);
            kept.Clear();
            routines.Clear();
            Time.timeScale = 1;
            AudioListener.volume = 1;
            quit = false;
            key = KeyCode.None;
            pendingLevel = -1;
        }

        /// <summary>
        /// One frame of 0.02 s: Start where due, Update, coroutines, then a pending level load, which it
        /// tells by returning true.
        /// </summary>
        public static bool Frame()
        {
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.time += Time.deltaTime;
            var live = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (var m in live)
            {
                if (m.live && m.enabled && !m.started)
                {
                    m.started = true;
                    Call(m, "Start");
                }
            }
            foreach (var m in live)
            {
                if (m.live && m.enabled && m.started) Call(m, "Update");
            }
            foreach (var r in routines.ToArray())
            {
                if (r.Done()) routines.Remove(r);
            }
            key = KeyCode.None;
            if (pendingLevel < 0) return false;
            Load();
            return true;
        }

        static void Load()
        {
            foreach (var t in roots.ToArray())
            {
                if (!kept.Contains(t)) Object.Destroy(t.gameObject);
            }
            Application.loadedLevel = pendingLevel;
            pendingLevel = -1;
            Console.WriteLine("Scene loaded: " + Application.loadedLevelName);
            building = true;
            build(Application.loadedLevelName);
            building = false;
            foreach (var t in roots.ToArray()) Wake(t.gameObject);
        }

        internal static IEnumerable<GameObject> Active(List<Transform> level)
        {
            foreach (var t in level.ToArray())
            {
                if (!t.gameObject.activeSelf) continue;
                yield return t.gameObject;
                foreach (var g in Active(t.children)) yield return g;
            }
        }

        /// <summary>Awake (once) and OnEnable for each script of a live object that is not live yet.</summary>
        internal static void Wake(GameObject g)
        {
            if (building || !g.activeInHierarchy) return;
            foreach (var m in g.components.OfType<MonoBehaviour>().ToArray())
            {
                if (m.live) continue;
                m.live = true;
                if (!m.awoken)
                {
                    m.awoken = true;
                    Call(m, "Awake");
                }
                if (m.enabled) Call(m, "OnEnable");
            }
            foreach (var t in g.transform.children.ToArray()) Wake(t.gameObject);
        }

        internal static void Sleep(GameObject g)
        {
            foreach (var m in g.components.OfType<MonoBehaviour>()) m.live = false;
            foreach (var t in g.transform.children) Sleep(t.gameObject);
        }

        /// <summary>Calls a script's method by name, private ones too; like Unity, an exception is logged.</summary>
        internal static void Call(MonoBehaviour m, string name, params object[] args)
        {
            var method = m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                method.Invoke(m, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
        }
    }
}
