// The engine's stand-in, not the engine: scene objects and their components, with only the members
// that the scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        public virtual string name { get => objectName; set => objectName = value; }
        internal virtual bool alive => true;

        public static implicit operator bool(Object o) => o != null && o.alive;

        /// <summary>Copies the original's whole object into the scene, active; returns the copy's part of the original's type.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject from = original as GameObject ?? ((Component)original).gameObject;
            var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
            // Components are cloned shallowly, so fields pointing at the original's own components
            // still point at them, unlike Unity, which remaps such references to the copy.
            foreach (Component c in from.components.Skip(1))
                copy.components.Add(c.CopyTo(copy));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Log("Instantiate " + copy.name + " at " + position);
            return original is GameObject ? copy : copy.components[from.components.IndexOf((Component)original)];
        }

        /// <summary>
        /// Only a GameObject can be destroyed here: passing a Component throws
        /// InvalidCastException, unlike Unity, which removes just that component.
        /// </summary>
        public static void Destroy(Object obj, float t = 0) => Engine.Destroy((GameObject)obj, t);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal override bool alive => !destroyed;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        /// <summary>
        /// Sets the flag only, with no OnEnable or OnDisable call, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>Adds the components that T requires first.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            foreach (RequireComponent r in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(r.type.IsInstanceOfType))
                    Add((Component)Activator.CreateInstance(r.type));
            return (T)Add(new T());
        }

        Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public static GameObject FindWithTag(string tag) => Engine.Objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);

        /// <summary>Calls method, with value if it takes one, on every script of this object.</summary>
        public void SendMessage(string methodName, object value = null) => Engine.Send(this, methodName, value);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool started;
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool alive => gameObject.alive;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject to)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = to;
            c.started = false;
            return c;
        }
    }

    /// <summary>Rotate and Translate work in the object's own space.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 forward => rotation * Vector3.forward;

        public void Translate(Vector3 translation) => position += rotation * translation;

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation *= Quaternion.Euler(xAngle, yAngle, zAngle);
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs routine up to its first yield now; the engine goes on with it each frame after.</summary>
        public void StartCoroutine_Auto(IEnumerator routine)
        {
            var r = new Engine.Routine { owner = this, steps = routine };
            Engine.routines.Add(r);
            r.Step();
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.routines.Add(new Engine.Routine { owner = this, invoke = methodName, due = Time.time + time, rate = repeatRate });

        public void CancelInvoke(string methodName) => Engine.routines.RemoveAll(r => r.owner == this && r.invoke == methodName);

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>Mass 1, no gravity: each frame the engine moves the body by velocity times deltaTime.</summary>
    public class Rigidbody : Component
    {
        internal Vector3 velocity;

        public void AddForce(Vector3 force) => velocity += force * 0.02f;
    }

    /// <summary>An axis-aligned trigger box of size around the object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class CharacterController : Component
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void Play() => Engine.Log("Play " + name);

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Log("PlayClipAtPoint " + clip.name + " at " + position);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent) => type = requiredComponent;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
