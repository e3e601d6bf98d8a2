// Stand-in for the Unity engine, which does not run here: not the engine, only the members that
// the battle screen calls, plus a player loop (EngineLoop) that the example and the tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the named method of this behaviour, public or not, after time seconds of game time.</summary>
        public void Invoke(string methodName, float time)
        {
            EngineLoop.Schedule(this, methodName, time);
        }

        /// <summary>Drops every pending Invoke of the named method on this behaviour.</summary>
        public void CancelInvoke(string methodName)
        {
            EngineLoop.Cancel(this, methodName);
        }

        /// <summary>Runs the routine up to its first yield now, then resumes it after each WaitForSeconds of game time.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            EngineLoop.Step(routine);
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>The object's component of type T, added on first use since no scene holds them.</summary>
        public T GetComponent<T>() where T : Component, new()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                    return found;
            }
            return AddComponent<T>();
        }

        /// <summary>Adds a component of type T and, for a behaviour, calls its Awake.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
                EngineLoop.Register(behaviour);
            return component;
        }
    }

    public class Animator : Component
    {
        public void SetTrigger(string name)
        {
            Console.WriteLine("[animation] " + gameObject.name + ": " + name);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float pitch = 1f;

        public void Play()
        {
            Console.WriteLine("[sound] " + gameObject.name + " plays " + (clip == null ? "nothing" : clip.name));
        }

        public void Stop()
        {
            Console.WriteLine("[sound] " + gameObject.name + " stops");
        }

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("[sound] " + gameObject.name + " plays once " + (clip == null ? "nothing" : clip.name));
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>An int from min up to max, max excluded.</summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Mathf
    {
        /// <summary>Rounds to the nearest whole number, halves to even.</summary>
        public static float Round(float f)
        {
            return (float)Math.Round(f, MidpointRounding.ToEven);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : 0;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string s ? s : "";
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1f;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// The host's player loop: frames of 1/60 s, each scaled by Time.timeScale. A frame calls Update
    /// on the behaviours whose objects are active, then the Invokes and coroutine steps that are due.
    /// </summary>
    public static class EngineLoop
    {
        class Pending
        {
            public MonoBehaviour target;
            public string method;
            public IEnumerator routine;
            public double due;
        }

        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Pending> pending = new List<Pending>();
        static double clock;

        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A new scene: no behaviours, Invokes or coroutines, time back at 0 and timeScale at 1.</summary>
        public static void Reset()
        {
            behaviours.Clear();
            pending.Clear();
            clock = 0;
            Time.time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1f;
        }

        /// <summary>Advances the game by seconds of frames.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds * 60);
            for (int f = 0; f < frames; f++)
            {
                Time.deltaTime = Time.timeScale / 60f;
                clock += Time.deltaTime;
                Time.time = (float)clock;
                foreach (MonoBehaviour behaviour in behaviours.ToArray())
                {
                    if (behaviour.gameObject.activeSelf)
                        Call(behaviour, "Update");
                }
                foreach (Pending p in pending.FindAll(p => p.due <= clock + 1e-6))
                {
                    if (!pending.Remove(p))
                        continue;
                    if (p.routine != null)
                        Step(p.routine);
                    else
                        Call(p.target, p.method);
                }
            }
        }

        internal static void Register(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            Call(behaviour, "Awake");
        }

        internal static void Schedule(MonoBehaviour target, string method, float time)
        {
            if (target.GetType().GetMethod(method, AnyInstance, null, Type.EmptyTypes, null) == null)
                Console.WriteLine("[engine] no method " + target.GetType().Name + "." + method + " to invoke");
            else
                pending.Add(new Pending { target = target, method = method, due = clock + time });
        }

        internal static void Cancel(MonoBehaviour target, string method)
        {
            pending.RemoveAll(p => p.target == target && p.method == method);
        }

        internal static void Step(IEnumerator routine)
        {
            if (!routine.MoveNext())
                return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            pending.Add(new Pending { routine = routine, due = clock + (wait == null ? 0 : wait.seconds) });
        }

        static void Call(MonoBehaviour target, string method)
        {
            MethodInfo info = target.GetType().GetMethod(method, AnyInstance, null, Type.EmptyTypes, null);
            if (info == null)
                return;
            try
            {
                info.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Console.WriteLine("[scene] loads " + sceneName);
        }
    }
}

namespace UnityEngine.UI
{
}
