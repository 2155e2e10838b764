// A stand-in of the Unity engine (not Unity): the frame loop, scenes, input, time and the small services the
// scripts in src/ call. Engine is not Unity's: it is what the host in example/ calls to build scenes and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene;
        public static bool quit;
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static string next;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// The scene's objects go and the host's scene of that name is built.
        /// </summary>
        public static void Load(string name)
        {
            Console.WriteLine("scene: " + name);
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            coroutines.Clear();
            doomed.Clear();
            scene = name;
            scenes[name]();
            foreach (MonoBehaviour b in Scripts(objects.ToArray()).ToArray())
            {
                Send(b, "Awake");
            }
        }

        /// <summary>
        /// One frame: Start where due, the events (contacts, clicks), Update, coroutines, agents, OnGUI, destroys,
        /// scene load.
        /// </summary>
        public static void Step(Action events = null)
        {
            Time.frames++;
            GameObject[] now = objects.ToArray();
            foreach (MonoBehaviour b in Scripts(now).Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            events?.Invoke();
            foreach (MonoBehaviour b in Scripts(now).Where(b => b.started))
            {
                Send(b, "Update");
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                Advance(c);
            }
            coroutines.RemoveAll(c => c.done);
            foreach (AI.NavMeshAgent a in now.Where(o => o.active).SelectMany(o => o.components.OfType<AI.NavMeshAgent>()))
            {
                a.Walk();
            }
            GUI.box = null;
            foreach (MonoBehaviour b in Scripts(now))
            {
                Send(b, "OnGUI");
            }
            foreach (GameObject o in doomed)
            {
                objects.Remove(o);
                o.destroyed = true;
            }
            doomed.Clear();
            Input.prev = new HashSet<KeyCode>(Input.held);
            if (next != null)
            {
                string name = next;
                next = null;
                Load(name);
            }
        }

        /// <summary>
        /// The physics reports that a and b met: OnTriggerEnter where either is a trigger, else OnCollisionEnter.
        /// </summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            if (ca == null || cb == null)
            {
                Debug.LogError((ca == null ? a : b).name + " has no collider");
                return;
            }
            foreach ((GameObject self, Collider other) in new[] { (a, cb), (b, ca) })
            {
                foreach (MonoBehaviour m in self.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (ca.isTrigger || cb.isTrigger)
                    {
                        Send(m, "OnTriggerEnter", other);
                    }
                    else
                    {
                        Send(m, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
                    }
                }
            }
        }

        static IEnumerable<MonoBehaviour> Scripts(GameObject[] now)
        {
            return now.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>());
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            return m;
        }

        /// <summary>
        /// Calls a message by name, whatever its access; one that returns IEnumerator runs as a coroutine. An
        /// exception is printed, and the frame goes on.
        /// </summary>
        internal static bool Send(MonoBehaviour b, string name, object arg = null)
        {
            MethodInfo m = Method(b.GetType(), name);
            if (m == null)
            {
                return false;
            }
            try
            {
                ParameterInfo[] p = m.GetParameters();
                if (p.Length == 1 && arg is string text && p[0].ParameterType != typeof(string))
                {
                    arg = Convert.ChangeType(text, p[0].ParameterType, CultureInfo.InvariantCulture);
                }
                if (m.Invoke(b, p.Length == 0 ? null : new[] { arg }) is IEnumerator routine)
                {
                    Run(b, routine);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("exception in " + b.name + "." + name + ": " + (e.InnerException ?? e).Message);
            }
            return true;
        }

        internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            Advance(c);
            if (!c.done)
            {
                coroutines.Add(c);
            }
            return c;
        }

        /// <summary>
        /// Goes on to the next yield unless the coroutine waits for time or for another coroutine.
        /// </summary>
        static void Advance(Coroutine c)
        {
            object wait = c.routine.Current;
            if (!c.owner)
            {
                c.done = true;
            }
            else if (!(wait is WaitForSeconds w && Time.time < w.until) && !(wait is Coroutine other && !other.done))
            {
                c.done = !c.routine.MoveNext();
            }
        }
    }

    public enum KeyCode
    {
        None, A, D, E, F, Q, S, W, Mouse0
    }

    /// <summary>
    /// The host sets what is held and the frame's mouse move.
    /// </summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> prev = new HashSet<KeyCode>();
        public static Vector3 mouseMove;
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !prev.Contains(key);

        /// <summary>
        /// Only button 0 is known here, and any other button gives false, whereas Unity also
        /// reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonUp(int button) => button == 0 && prev.Contains(KeyCode.Mouse0) && !held.Contains(KeyCode.Mouse0);

        /// <summary>
        /// Keyboard axes jump straight to -1, 0 or 1 with no smoothing, and an unknown axis name
        /// gives 0, whereas Unity smooths keyboard axes and throws for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => axisName switch
        {
            "Horizontal" => Held(KeyCode.D) - Held(KeyCode.A),
            "Vertical" => Held(KeyCode.W) - Held(KeyCode.S),
            "Mouse X" => mouseMove.x,
            "Mouse Y" => mouseMove.y,
            _ => 0
        };

        static float Held(KeyCode key) => held.Contains(key) ? 1 : 0;
    }

    public static class Time
    {
        internal static int frames;
        /// <summary>
        /// Fixed at 0.02 seconds for every frame, unlike Unity, where it is the measured length of
        /// the last frame; time below is derived from the frame count alone, so 50 frames make one
        /// second.
        /// </summary>
        public static readonly float deltaTime = 0.02f;
        public static float time => (float)(frames / 50.0);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// The upper bound is never returned, since NextDouble stays below 1, whereas Unity's float
        /// Range can return the maximum.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    /// <summary>
    /// Kept in memory only.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static void SetFloat(string key, float value) => floats[key] = value;

        public static float GetFloat(string key) => floats.GetValueOrDefault(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log: " + message);

        public static void LogError(object message) => Console.WriteLine("error: " + message);

        /// <summary>
        /// Draws nothing: there is no renderer.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color = default)
        {
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color yellow => new Color { r = 1, g = 0.92f, b = 0.016f, a = 1 };
    }

    public static class Cursor
    {
        public static bool visible;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    /// <summary>
    /// Keeps the text of the box drawn this frame, for the host's screen.
    /// </summary>
    public static class GUI
    {
        public static string box;

        public static void Box(Rect position, string text) => box = text;
    }

    public static class Application
    {
        public static void Quit()
        {
            Console.WriteLine("application quits");
            Engine.quit = true;
        }

        /// <summary>
        /// Only prints the address, whereas Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("open: " + url);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Loads at the end of the frame; an unknown name is an error and the scene stays.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            if (Engine.scenes.ContainsKey(sceneName))
            {
                Engine.next = sceneName;
            }
            else
            {
                Debug.LogError("Scene '" + sceneName + "' is not among the host's scenes");
            }
        }
    }
}

namespace UnityEngine.AI
{
    /// <summary>
    /// Walks straight to its destination at its speed; there is no navigation mesh.
    /// </summary>
    public class NavMeshAgent : Component
    {
        public float speed = 3.5f;
        bool going;
        Vector3 target;

        public Vector3 destination
        {
            get => going ? target : transform.position;
            set
            {
                target = value;
                going = true;
            }
        }

        internal void Walk()
        {
            Vector3 way = destination - transform.position;
            float step = speed * Time.deltaTime;
            transform.position = way.magnitude <= step ? destination : transform.position + way * (step / way.magnitude);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Scrollbar : Component
    {
        public float size;
    }

    public class Text : Component
    {
        public string text;
    }
}
