// Stand-in for the Unity engine's player loop, which can't run here. The host (example/) calls
// Frame for each frame of fixed game time and builds each scene that loads through BuildScene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> kept = new List<GameObject>();
        internal static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Object> destroying = new List<Object>();
        internal static string pendingScene;
        internal static double time;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Builds the named scene's objects and scripts; set by the host.</summary>
        public static Action<string> BuildScene;

        /// <summary>Empties the world, kept objects too, and sets game time back to 0.</summary>
        public static void Reset()
        {
            scene.Clear();
            kept.Clear();
            starting.Clear();
            routines.Clear();
            destroying.Clear();
            pendingScene = null;
            time = 0;
            Input.keysHeld.Clear();
        }

        /// <summary>
        /// One frame: Start for new behaviours, Update, due Invokes and coroutines, LateUpdate (the
        /// tweens); then Destroys; then a pending scene load.
        /// </summary>
        public static void Frame()
        {
            foreach (var behaviour in starting.ToArray())
                if (Alive(behaviour))
                {
                    starting.Remove(behaviour);
                    Call(behaviour, "Start");
                }
            Message("Update");
            time += Time.deltaTime;
            foreach (var routine in routines.ToArray())
                if (!Alive(routine.owner)) routine.done = true;
                else if (!routine.done && routine.wake <= time + 1e-6) routine.Step();
            routines.RemoveAll(r => r.done);
            Message("LateUpdate");
            foreach (var obj in destroying)
            {
                obj.destroyed = true;
                if (obj is Component component) component.gameObject.components.Remove(component);
                else if (!scene.Remove((GameObject)obj)) kept.Remove((GameObject)obj);
            }
            destroying.Clear();
            if (pendingScene == null) return;
            var name = pendingScene;
            pendingScene = null;
            foreach (var gameObject in scene) gameObject.destroyed = true;
            scene.Clear();
            starting.RemoveAll(b => b.gameObject.destroyed);
            BuildScene(name);
        }

        static void Message(string methodName)
        {
            var running = Objects().SelectMany(g => g.GetComponents<MonoBehaviour>())
                .Where(b => !starting.Contains(b)).ToArray();
            foreach (var behaviour in running)
                if (Alive(behaviour)) Call(behaviour, methodName);
        }

        public static bool Alive(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.active && !behaviour.gameObject.destroyed;
        }

        internal static MethodInfo Method(Type type, string methodName)
        {
            if (!methods.TryGetValue((type, methodName), out var method))
                methods[(type, methodName)] = method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method;
        }

        /// <summary>
        /// Calls a message by name, with or without its one argument; an IEnumerator result runs as a
        /// coroutine. A script's exception is printed, as Unity's console shows it, and play goes on.
        /// </summary>
        public static bool Call(MonoBehaviour behaviour, string methodName, object value = null)
        {
            var method = Method(behaviour.GetType(), methodName);
            if (method == null) return false;
            try
            {
                var result = method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) behaviour.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
            return true;
        }

        /// <summary>The first object of that name, active or not; null if the scene never held one.</summary>
        public static GameObject Named(string name)
        {
            return Objects().FirstOrDefault(g => g.name == name);
        }

        /// <summary>All objects of the loaded scene and those kept across loads.</summary>
        public static IEnumerable<GameObject> Objects()
        {
            return scene.Concat(kept);
        }

        internal static GameObject Placeholder(string name)
        {
            var gameObject = new GameObject(name);
            gameObject.AddComponent<SpriteRenderer>();
            gameObject.AddComponent<AudioSource>();
            gameObject.AddComponent<Animator>();
            gameObject.AddComponent<ParticleSystem>();
            gameObject.AddComponent<BoxCollider>();
            gameObject.AddComponent<Rigidbody>();
            gameObject.AddComponent<UI.Image>();
            gameObject.AddComponent<UI.Button>();
            if (name == "Main Camera") gameObject.AddComponent<Camera>();
            return gameObject;
        }
    }
}
