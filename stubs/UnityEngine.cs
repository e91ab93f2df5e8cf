// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only what
// the game's scripts call, and the least a host needs to drive them. Effects that would leave the
// program are written as lines through Debug.Log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void DontDestroyOnLoad(Object target)
        {
            Debug.Log("DontDestroyOnLoad " + target.name);
        }

        /// <summary>
        /// Empties a GameObject's components at once and accepts nothing else; Unity defers
        /// destruction to the end of the frame and also takes components.
        /// </summary>
        public static void Destroy(Object target)
        {
            ((GameObject)target).components.Clear();
            Debug.Log("Destroy " + target.name);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool active = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf
        {
            get { return active; }
        }

        /// <summary>
        /// Only OnEnable is sent, on a false-to-true change; Unity would also send OnDisable and
        /// would run Awake for components added while inactive, which here never get Awake.
        /// </summary>
        public void SetActive(bool value)
        {
            bool wasActive = active;
            active = value;
            if (value && !wasActive)
            {
                SendMessage("OnEnable");
            }
        }

        /// <summary>
        /// Start is never called by this stub, unlike Unity, which calls it before the first
        /// Update; hosts send it themselves.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            if (active)
            {
                Send(component, "Awake", null);
                Send(component, "OnEnable", null);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                Send(component, methodName, value);
            }
        }

        static void Send(Component component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
                method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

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
        /// <summary>
        /// Runs the routine to the end at once, sleeping the thread for each WaitForSeconds and
        /// ignoring timeScale; Unity resumes it over later frames and returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                if (routine.Current is WaitForSeconds wait)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(wait.seconds));
                }
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Collider : Component
    {
    }

    public class AudioSource : Behaviour
    {
        public void Play()
        {
            Debug.Log("AudioSource.Play " + name);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y;
            float distance = (float)Math.Sqrt(dx * dx + dy * dy);
            if (distance <= maxDistanceDelta)
            {
                return target;
            }
            return new Vector2(current.x + dx / distance * maxDistanceDelta, current.y + dy / distance * maxDistanceDelta);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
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

        public static bool operator ==(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
            return dx * dx + dy * dy + dz * dz < 1e-10f;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        None,
        Escape,
    }

    public static class Input
    {
        /// <summary>
        /// Stays set until the host clears it, so one press is seen by every Update in between;
        /// Unity reports a key down for a single frame.
        /// </summary>
        public static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }
    }

    public enum RuntimePlatform
    {
        Android,
        OSXEditor,
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;

        public static void Quit()
        {
            Debug.Log("Application.Quit");
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AndroidJavaObject
    {
        string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("Android " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return this is T same ? same : default(T);
        }

        public T GetStatic<T>(string fieldName)
        {
            Debug.Log("Android " + className + "." + fieldName);
            object value = typeof(T) == typeof(string) ? fieldName : new AndroidJavaObject(fieldName);
            return (T)value;
        }

        public override string ToString()
        {
            return className;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
    }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Debug.Log("LoadScene " + sceneName);
        }
    }
}
