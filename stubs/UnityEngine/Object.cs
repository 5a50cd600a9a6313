// Stand-in for the Unity engine, which can't run here: objects, components and behaviours, with
// only the members that the game (src/), stubs/ and the host (example/) call. Engine.cs runs the
// frames that drive them. Nothing is rendered, simulated or played.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.destroying.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? ((Component)target).gameObject;
            if (Engine.scene.Remove(go)) Engine.kept.Add(go);
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A bare object, with a Transform only, in the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(required.requiredComponent.IsInstanceOfType)) AddComponent(required.requiredComponent);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) Engine.starting.Add(behaviour);
            return component;
        }

        /// <summary>Calls the named method, private ones too, on every live behaviour here.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in GetComponents<MonoBehaviour>())
                if (Engine.Alive(behaviour)) Engine.Call(behaviour, methodName, value);
        }

        /// <summary>
        /// The active object of that name. One the scene has never held gets a blank placeholder,
        /// since the scenes themselves are not shipped.
        /// </summary>
        public static GameObject Find(string name)
        {
            var named = Engine.Named(name);
            if (named == null) return Engine.Placeholder(name);
            return Engine.Objects().FirstOrDefault(g => g.name == name && g.active);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string name { get { return gameObject.name; } }
        public string tag { get { return gameObject.tag; } }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>Kept only: moving a parent moves no child here.</summary>
        public Transform parent;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }

        /// <summary>Started by name, so StopCoroutine with that name can stop it.</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            return Run((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null), methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Run(routine, null);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (var routine in Engine.routines)
                if (routine.owner == this && routine.name == methodName) routine.done = true;
        }

        public void Invoke(string methodName, float time)
        {
            Run(Delay(methodName, time), null);
        }

        IEnumerator Delay(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Call(this, methodName);
        }

        Coroutine Run(IEnumerator routine, string name)
        {
            var coroutine = new Coroutine { owner = this, name = name, routine = routine };
            Engine.routines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal string name;
        internal IEnumerator routine;
        internal double wake;
        internal bool done;

        /// <summary>Runs to the next yield; WaitForSeconds sets when it runs again, else next frame.</summary>
        internal void Step()
        {
            try
            {
                done = !routine.MoveNext();
            }
            catch (Exception e)
            {
                done = true;
                Debug.Log(e);
            }
            if (!done) wake = Engine.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type requiredComponent;

        public RequireComponent(Type requiredComponent)
        {
            this.requiredComponent = requiredComponent;
        }
    }
}
