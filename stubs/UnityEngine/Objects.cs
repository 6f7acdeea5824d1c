// Stand-in for the Unity engine, not the engine: only the members the game's scripts call,
// each doing its small real work, and the little a host needs to run frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // The object is gone at once: it gets no more messages.
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }

        public static implicit operator bool(Object obj)
        {
            return obj is not null && !obj.destroyed;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; }
        readonly List<Component> components = new List<Component>();
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the method of that name, private too, on each component, as the host delivers
        // Start, Update, LateUpdate and collision messages.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                if (destroyed)
                {
                    return;
                }
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        // Host: once a frame after Update, resumes each coroutine whose yield is over; one that
        // yielded in this frame waits for the next.
        public void ResumeCoroutines()
        {
            if (destroyed)
            {
                return;
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.frame == Time.frameCount)
                {
                    continue;
                }
                if (coroutine.routine.Current is WaitForSeconds wait)
                {
                    coroutine.waited += Time.deltaTime;
                    // Frame times are summed in float, so a little rounding is allowed for.
                    if (coroutine.waited < wait.seconds - 0.0001f)
                    {
                        continue;
                    }
                }
                coroutine.frame = Time.frameCount;
                coroutine.waited = 0;
                if (!coroutine.routine.MoveNext())
                {
                    coroutines.Remove(coroutine);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs to the first yield at once; the host resumes it each frame.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { routine = routine, frame = Time.frameCount };
            if (routine.MoveNext())
            {
                gameObject.coroutines.Add(coroutine);
            }
            return coroutine;
        }
    }

    public sealed class Coroutine
    {
        internal IEnumerator routine;
        internal int frame;
        internal float waited;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class SerializeField : System.Attribute
    {
    }
}
