// Stands in for the Unity engine, which can't be had here: game objects, their components and
// assets, with the members that the game's scripts call. Nothing is drawn or simulated.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Clones the object, its components and children into the scene.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Returns the copied GameObject even when a component is passed, whereas Unity returns
            // the clone of that component.
            GameObject copy = Copy(original as GameObject ?? ((Component)original).gameObject, null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static GameObject Copy(GameObject source, Transform parent)
        {
            var copy = new GameObject(source.name) { activeSelf = source.activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            foreach (Component component in source.components)
                if (!(component is Transform)) copy.Attach(component.Copy());
            foreach (Transform child in source.transform.children) Copy(child.gameObject, copy.transform);
            return copy;
        }

        // The object goes at the end of the frame in which t seconds of game time have run out;
        // a second call does not restart the first one's count.
        public static void Destroy(Object obj, float t)
        {
            // Only a GameObject is accepted here: a component throws InvalidCastException, whereas
            // Unity destroys just that component.
            var gameObject = (GameObject)obj;
            if (!Engine.dying.ContainsKey(gameObject)) Engine.dying[gameObject] = t;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public AudioSource audio => GetComponent<AudioSource>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class MonoBehaviour : Component
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool started;

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }

        // Calls the script's method of that name, public or private, if it has one.
        internal void Send(string message, params object[] args)
        {
            var key = (GetType(), message);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { method?.Invoke(this, method.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool activeSelf = true;

        // A new object is part of the scene that is being played.
        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Sends no OnEnable or OnDisable, as Unity would.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public void SetActiveRecursively(bool state)
        {
            activeSelf = state;
            foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        // As the engine's loader does, a new script's unset styles, strings and arrays are filled.
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (field.GetValue(component) == null)
                {
                    if (field.FieldType == typeof(GUIStyle)) field.SetValue(component, new GUIStyle());
                    if (field.FieldType == typeof(string)) field.SetValue(component, "");
                    if (field.FieldType.IsArray) field.SetValue(component, Array.CreateInstance(field.FieldType.GetElementType(), 0));
                }
            return Attach(component);
        }

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            (component as MonoBehaviour)?.Send("Awake");
            return component;
        }
    }

    public class Transform : Component
    {
        public readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            // Keeps localPosition and localRotation, so the world pose changes; Unity's parent
            // setter keeps the world pose instead.
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }

        Vector3 parentPosition => parent == null ? Vector3.zero : parent.position;
        Quaternion parentRotation => parent == null ? Quaternion.identity : parent.rotation;

        public Vector3 position
        {
            get => parentPosition + parentRotation * localPosition;
            set => localPosition = Quaternion.Inverse(parentRotation) * (value - parentPosition);
        }

        public Quaternion rotation
        {
            get => parentRotation * localRotation;
            set => localRotation = Quaternion.Inverse(parentRotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        // Moves and turns in the object's own axes.
        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
    }

    public abstract class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal abstract Vector3 Center { get; }
        internal abstract Vector3 Size { get; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
        internal override Vector3 Center => center;
        internal override Vector3 Size => size;
    }

    // Taken as a box height tall and 1 wide around center.
    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float height = 2;
        internal override Vector3 Center => center;
        internal override Vector3 Size => new Vector3(1, height, 1);
    }

    public class Collision
    {
    }

    public class Rigidbody : Component
    {
        // Bodies are moved only by the scripts here, so there is no motion for Sleep to stop.
        public void Sleep()
        {
        }
    }

    public class AudioSource : Component
    {
        public float volume = 1;
    }

    public class Animator : Component
    {
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class Material : Object
    {
        public readonly Dictionary<string, Vector2> vectors = new Dictionary<string, Vector2>();
        public void SetVector(string name, Vector2 vector) => vectors[name] = vector;
    }

    public class Texture2D : Object
    {
    }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
    }
}
