// Stand-in for UnityEngine's object model (Object, GameObject, Component, Transform, MonoBehaviour,
// ScriptableObject): a plain hierarchy whose lifecycle the stand-in's Engine drives. Not Unity itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// With no == override a destroyed object stays unequal to null, whereas Unity's Object
    /// compares equal to null once destroyed.
    /// </summary>
    public class Object
    {
        [System.Text.Json.Serialization.JsonIgnore]
        public virtual string name { get; set; }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            Engine.holding++;
            GameObject copy = Clone(source, map);
            foreach (Component component in map.Values.OfType<Component>())
                Remap(component, map);
            copy.transform.SetParent(parent);
            // OnDestroy is never called on destroyed scripts, unlike Unity.
            Engine.holding--;
            Engine.Activated(copy);
            return (T)map[original];
        }

        static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            // Copies keep the source's name; Unity adds "(Clone)" to the instantiated root's name.
            var copy = new GameObject(source.name) { active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone shares list and array fields with the source, whereas Unity
                // gives the clone its own copies of serialized lists and arrays.
                var clone = (Component)component.MemberwiseClone();
                if (clone is MonoBehaviour behaviour)
                    behaviour.awoken = behaviour.started = false;
                copy.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in source.transform.children)
                Clone(child.gameObject, map).transform.SetParent(copy.transform);
            return copy;
        }

        static void Remap(Component component, Dictionary<Object, Object> map)
        {
            for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.GetValue(component) is Object value && map.TryGetValue(value, out Object mapped))
                        field.SetValue(component, mapped);
        }

        public static void Destroy(Object obj) => Engine.Destroy(obj);
    }

    public class ScriptableObject : Object { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool destroyed;
        internal bool asset;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Add(transform);
            Engine.roots.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => active;
        internal bool inScene => !destroyed && (transform.parent == null ? !asset : transform.parent.gameObject.inScene);
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            // Activation runs only Awake; OnEnable and OnDisable, which Unity calls on each
            // activation and deactivation, are never called.
            if (value) Engine.Activated(this);
        }

        internal void Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) Engine.Register(behaviour);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            Add(component);
            Engine.Activated(this);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        void Collect<T>(List<T> found)
        {
            if (!activeInHierarchy) return;
            found.AddRange(components.OfType<T>());
            foreach (Transform child in transform.children)
                child.gameObject.Collect(found);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        /// <summary>
        /// A plain stored value: children do not move with their parent, unlike Unity's world
        /// position.
        /// </summary>
        public Vector3 position { get; set; }
        public Transform parent { get => parentTransform; set => SetParent(value); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public void SetParent(Transform newParent)
        {
            if (newParent == parentTransform) return;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Engine.roots.Remove(gameObject);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            else Engine.roots.Add(gameObject);
            Engine.Activated(gameObject);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StopAllCoroutines() => Engine.StopCoroutines(this);
    }
}
