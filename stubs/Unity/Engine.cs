// Stand-in for Unity's player loop, coroutines, Time and SceneManager: a frame loop on game time
// (fixed step, no real sleeping) that calls Awake, Start and Update, resumes coroutines, destroys
// objects and loads scenes through the start program's scene table. Not Unity itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal virtual void Wait() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waiting;
        internal double resumeAt;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool Ready => waiting switch
        {
            WaitForSeconds _ => Engine.now >= resumeAt - 1e-9,
            Coroutine inner => inner.done,
            _ => true,
        };

        // Runs the routine up to its next yield; a nested IEnumerator runs at once, as in Unity.
        internal void Advance()
        {
            if (waiting is AsyncOperation operation) operation.Wait();
            while (stack.Count > 0)
            {
                if (!Engine.Call(() => stack.Peek().MoveNext()))
                {
                    stack.Pop();
                    continue;
                }
                object current = stack.Peek().Current;
                if (current is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                waiting = current;
                if (current is WaitForSeconds wait) resumeAt = Engine.now + wait.seconds;
                return;
            }
            done = true;
        }
    }

    /// <summary>The frame loop; the start program and the tests drive it.</summary>
    public static class Engine
    {
        /// <summary>Game time that one frame takes.</summary>
        public const float Step = 0.02f;
        /// <summary>Builds a scene's objects by its name; the start program's scene table.</summary>
        public static Action<string> SceneBuilder;
        public static string SceneName { get; private set; }
        /// <summary>Exceptions thrown by the scripts, which Unity logs and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        internal static double now;
        internal static int holding;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string sceneToLoad;

        /// <summary>True while a coroutine still waits, a scene waits to load or a script to start.</summary>
        public static bool Busy => coroutines.Count > 0 || sceneToLoad != null || Live().Any(b => !b.started);

        /// <summary>A prefab: an object outside the scene, with no lifecycle, for Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name) { asset = true };
            roots.Remove(prefab);
            return prefab;
        }

        /// <summary>The scene's root objects.</summary>
        public static GameObject[] Roots => roots.ToArray();

        /// <summary>Drops the current scene and builds the named one; Awake runs once it stands.</summary>
        public static void LoadScene(string name)
        {
            sceneToLoad = null;
            foreach (GameObject root in roots.ToList()) Remove(root);
            roots.Clear();
            behaviours.Clear();
            coroutines.Clear();
            doomed.Clear();
            SceneName = name;
            holding++;
            try { SceneBuilder?.Invoke(name); }
            finally { holding--; }
            foreach (GameObject root in roots.ToList()) Activated(root);
        }

        internal static void RequestScene(string name) => sceneToLoad = name;

        /// <summary>One frame: Start, Update, coroutines, then destruction and a scene load.</summary>
        public static void Frame()
        {
            now += Step;
            Time.deltaTime = Step;
            foreach (MonoBehaviour behaviour in Live())
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Invoke(behaviour, "Start");
                }
            foreach (MonoBehaviour behaviour in Live())
                if (behaviour.started) Invoke(behaviour, "Update");
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (coroutine.done) continue;
                if (coroutine.owner != null && !(coroutine.owner.gameObject.inScene && coroutine.owner.gameObject.activeInHierarchy))
                    coroutine.done = true;
                else if (coroutine.Ready)
                    coroutine.Advance();
            }
            coroutines.RemoveAll(c => c.done);
            foreach (Object obj in doomed.ToList()) Remove(obj);
            doomed.Clear();
            if (sceneToLoad != null) LoadScene(sceneToLoad);
        }

        /// <summary>Lets the given game time pass.</summary>
        public static void Run(float seconds)
        {
            double end = now + seconds;
            while (now < end - 1e-9) Frame();
        }

        /// <summary>Runs frames until no coroutine waits and no scene is pending, up to a bound of game time.</summary>
        public static void RunUntilIdle(float bound = 120f)
        {
            double end = now + bound;
            do Frame(); while (Busy && now < end);
        }

        static IEnumerable<MonoBehaviour> Live() =>
            behaviours.ToList().Where(b => b.gameObject.inScene && b.gameObject.activeInHierarchy && b.awoken);

        internal static void Register(MonoBehaviour behaviour) => behaviours.Add(behaviour);

        // Awake for the behaviours of an object that is now active in the scene.
        internal static void Activated(GameObject obj)
        {
            if (holding > 0 || !obj.inScene || !obj.activeInHierarchy) return;
            foreach (MonoBehaviour behaviour in obj.GetComponentsInChildren<MonoBehaviour>())
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Invoke(behaviour, "Awake");
                }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine(owner, routine);
            coroutines.Add(coroutine);
            coroutine.Advance();
            return coroutine;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in coroutines.Where(c => c.owner == owner)) coroutine.done = true;
        }

        internal static void Destroy(Object obj)
        {
            if (!doomed.Contains(obj)) doomed.Add(obj);
        }

        static void Remove(Object obj)
        {
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                behaviours.Remove(component as MonoBehaviour);
                return;
            }
            var gameObject = (GameObject)obj;
            if (gameObject.destroyed) return;
            foreach (Transform child in gameObject.transform.children.ToList()) Remove(child.gameObject);
            gameObject.destroyed = true;
            behaviours.RemoveAll(b => b.gameObject == gameObject);
            if (gameObject.transform.parent != null) gameObject.transform.parent.children.Remove(gameObject.transform);
            roots.Remove(gameObject);
        }

        // Lifecycle methods are found by name, private ones too, as Unity does.
        static void Invoke(MonoBehaviour behaviour, string name)
        {
            Type type = behaviour.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[(type, name)] = method;
            }
            if (method != null) Call(() => method.Invoke(behaviour, null));
        }

        // Unity logs a script's exception and goes on with the frame.
        internal static T Call<T>(Func<T> action)
        {
            try { return action(); }
            catch (Exception e)
            {
                Exception error = e is TargetInvocationException { InnerException: { } inner } ? inner : e;
                Errors.Add(error);
                Console.WriteLine(error.GetType().Name + ": " + error.Message);
                return default;
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene loads at the end of the frame, as in Unity.</summary>
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
    }
}
