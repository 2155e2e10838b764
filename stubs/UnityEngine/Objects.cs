// A stand-in of the Unity engine (not Unity): objects, components and scripts, with only the members the scripts
// in src/ call. Instantiate copies an object; Destroy removes it at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        internal virtual bool alive => !destroyed;

        public static implicit operator bool(Object o) => o is not null && o.alive;

        public override string ToString() => name;

        /// <summary>
        /// Copies the original's object with all its components; references to the original or its components
        /// now name the copy's.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Unity also copies the child objects under the transform; here there is no hierarchy,
            // so only this one object is copied.
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            copy.components.Clear();
            foreach (Component c in source.components)
            {
                copy.components.Add((Component)c.MemberwiseClone());
            }
            object Map(object v) => v == source ? copy
                : v is Component c && c.gameObject == source ? copy.components[source.components.IndexOf(c)] : v;
            foreach (Component c in copy.components)
            {
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        f.SetValue(c, Map(f.GetValue(c)));
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (MonoBehaviour b in copy.components.OfType<MonoBehaviour>())
            {
                b.started = false;
                Engine.Send(b, "Awake");
            }
            return (T)Map(original);
        }

        public static void Destroy(Object obj)
        {
            // Destroying a component dooms its whole object here, unlike Unity, which removes only
            // that component.
            Engine.doomed.Add(obj as GameObject ?? ((Component)obj).gameObject);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool active = true;
        public readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity calls Awake at once on a script added to an active object; this AddComponent
            // sends nothing.
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);

        /// <summary>
        /// Calls the method on each script of the object; text is turned into the method's parameter type.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
            {
                received |= Engine.Send(b, methodName, value);
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool alive => gameObject.alive;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public Coroutine StartCoroutine(string methodName)
        {
            return Engine.Run(this, (IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
    }

    public class WaitForSeconds
    {
        internal float until;

        public WaitForSeconds(float seconds)
        {
            until = Time.time + seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 forward => rotation * Vector3.forward;

        public void Translate(float x, float y, float z)
        {
            position += rotation * new Vector3(x, y, z);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }

    /// <summary>
    /// A box of size times the object's scale, centred on the object.
    /// </summary>
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    /// <summary>
    /// Forces add to the velocity; nothing integrates it, as there is no physics simulation.
    /// </summary>
    public class Rigidbody : Component
    {
        public bool isKinematic;
        public float mass = 1;
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            // The velocity changes by force over mass at once, as in Unity's impulse mode, not by
            // force times the step time over mass as Unity's default force mode does.
            velocity += force * (1 / mass);
        }
    }

    /// <summary>
    /// Prints what it plays.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound: " + clip);
        }

        public void Stop()
        {
            if (isPlaying)
            {
                Console.WriteLine("sound stops: " + clip);
            }
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound: " + clip);
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }
}
