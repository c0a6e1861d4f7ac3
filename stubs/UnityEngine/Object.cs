// Stand-in for the Unity engine, not Unity's code: scene objects, their components and the
// messages the engine sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object tests false, as a missing one does.
        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        // Removes an object with its children, or one component.
        public static void Destroy(Object o)
        {
            // Removal here is immediate and sends only OnDisable, to components that were active.
            // Unity delays destruction to the end of the frame and also sends OnDestroy.
            if (!o)
            {
                return;
            }
            var go = o as GameObject;
            if (go == null)
            {
                var c = (Component)o;
                if (c.gameObject.activeInHierarchy)
                {
                    c.Send(false);
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                return;
            }
            var subtree = go.Subtree();
            foreach (var g in subtree.Where(g => g.activeInHierarchy).ToArray())
            {
                foreach (var c in g.components.ToArray())
                {
                    c.Send(false);
                }
            }
            foreach (var g in subtree)
            {
                foreach (var c in g.components)
                {
                    c.destroyed = true;
                }
                g.destroyed = true;
                Engine.objects.Remove(g);
            }
        }

        // The components of type T on active objects.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        // OnEnable or OnDisable goes to each started-up component whose object this turns on or off.
        public void SetActive(bool value)
        {
            if (value == activeSelf)
            {
                return;
            }
            var subtree = Subtree();
            var was = subtree.Select(g => g.activeInHierarchy).ToArray();
            activeSelf = value;
            for (int i = 0; i < subtree.Length; i++)
            {
                if (subtree[i].activeInHierarchy != was[i])
                {
                    foreach (var c in subtree[i].components.ToArray())
                    {
                        c.Send(value);
                    }
                }
            }
        }

        // This object and all below it, in the order they were made.
        internal GameObject[] Subtree()
        {
            return Engine.objects.Where(g => g.transform.IsUnder(transform)).ToArray();
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Awake and OnEnable wait here for the next Engine.Step, whereas Unity calls them inside
        /// AddComponent when the object is active.
        /// </summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(r.requiredType) == null)
                {
                    AddComponent(r.requiredType);
                }
            }
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that was never defined just matches nothing here, unlike Unity, which throws.
            return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        // Only behaviours take messages.
        internal virtual void Send(bool enable)
        {
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Position here is a plain value with no tie to the parent, so moving a parent leaves its
        /// children in place, unlike Unity, where children follow.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;

        internal bool IsUnder(Transform t)
        {
            return this == t || (parent != null && parent.IsUnder(t));
        }

        // Turns to face the point: yaw about y, then pitch, as the engine does.
        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            if (d.magnitude == 0)
            {
                return;
            }
            float yaw = (float)Math.Atan2(d.x, d.z) * 180 / (float)Math.PI;
            float pitch = -(float)Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / (float)Math.PI;
            rotation = Quaternion.Euler(new Vector3(Mathf.Repeat(pitch, 360), Mathf.Repeat(yaw, 360), 0));
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken;
        internal bool started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value != isEnabled)
                {
                    isEnabled = value;
                    if (gameObject.activeInHierarchy)
                    {
                        SendAlways(value);
                    }
                }
            }
        }

        internal bool isActiveAndEnabled
        {
            get { return isEnabled && !destroyed && gameObject.activeInHierarchy; }
        }

        internal override void Send(bool enable)
        {
            if (isEnabled && !destroyed)
            {
                SendAlways(enable);
            }
        }

        void SendAlways(bool enable)
        {
            if (awoken)
            {
                Send(enable ? "OnEnable" : "OnDisable");
            }
        }

        // Calls the method of that name, public or private, if the script has one.
        internal void Send(string message)
        {
            var m = Engine.Message(GetType(), message);
            if (m != null)
            {
                Engine.Run(() => m.Invoke(this, null));
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }

        // Runs at once to the first yield; the frame step carries it on.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            if (c.MoveNext())
            {
                Engine.coroutines.Add(c);
            }
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Engine.Message(GetType(), methodName).Invoke(this, null));
        }
    }

    /// <summary>
    /// A coroutine here keeps running while its object is inactive, as long as the owner is not
    /// destroyed; Unity stops a script's coroutines when its GameObject is deactivated.
    /// </summary>
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        double resumeAt;
        int yieldFrame;

        internal bool ready
        {
            get { return Engine.frame > yieldFrame && Time.now >= resumeAt; }
        }

        internal bool MoveNext()
        {
            bool more = false;
            Engine.Run(() => more = routine.MoveNext());
            if (more)
            {
                var wait = routine.Current as WaitForSeconds;
                resumeAt = Time.Round(Time.now + (wait == null ? 0 : wait.seconds));
                yieldFrame = Engine.frame;
            }
            return more;
        }
    }
}
