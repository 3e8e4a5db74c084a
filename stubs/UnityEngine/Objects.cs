// Stand-in for the Unity engine (no Unity runs here): objects, components, the hierarchy and the
// script lifecycle, with only the members that the game's scripts and the host use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unity's Object.ToString adds the type in brackets after the name. Unity also overloads == so
    /// that a destroyed object equals null. Neither happens here, so a destroyed object still
    /// compares as non-null.
    /// </summary>
    public class Object
    {
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public override string ToString() { return name; }

        /// <summary>Copies the original's whole hierarchy into the loaded scene; fields that pointed
        /// inside the original point at the copy's own objects.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            // Passing a component throws here, because the cast needs a GameObject. Unity copies
            // the component's game object and returns the matching component.
            GameObject copy = CopyTree((GameObject)(Object)original, map);
            foreach (Object o in map.Values)
            {
                if (o is Component c && !(c is Transform))
                {
                    for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    {
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            f.SetValue(c, Remap(f.GetValue(c), map));
                        }
                    }
                }
            }
            // The copy keeps the source's name. Unity appends "(Clone)" to instantiated objects.
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.SetScene(true);
            Engine.Roots.Add(copy);
            // Awake and OnEnable run only while a scene is live. Unity wakes the copy at once in
            // every case.
            if (Engine.Live && copy.activeSelf)
            {
                Engine.Activate(copy);
            }
            return (T)(Object)copy;
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, false);
            go.tag = source.tag;
            go.activeSelf = source.activeSelf;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                var clone = (Component)c.MemberwiseClone();
                clone.owner = go;
                if (clone is MonoBehaviour m)
                {
                    m.awoken = false;
                    m.started = false;
                }
                go.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children)
            {
                CopyTree(child.gameObject, map).transform.SetParent(go.transform);
            }
            return go;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            }
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(Remap(item, map));
                }
                return copy;
            }
            return value;
        }

        /// <summary>Takes a game object (and its children) or a component out of the scene at once.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                if (go.transform.parentTransform != null)
                {
                    go.transform.parentTransform.children.Remove(go.transform);
                    go.transform.parentTransform = null;
                }
                Engine.Roots.Remove(go);
                // No OnDisable or OnDestroy is called on the scripts, unlike Unity. The removal
                // also happens immediately, where Unity waits for the end of the frame.
                go.SetScene(false);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
            }
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool inScene;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parentTransform == null || transform.parentTransform.gameObject.activeInHierarchy); }
        }

        /// <summary>A new object is a root of the scene being built or played.</summary>
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool addToScene)
        {
            this.name = name;
            transform = new Transform { owner = this };
            components.Add(transform);
            if (addToScene)
            {
                inScene = true;
                Engine.Roots.Add(this);
            }
        }

        internal void SetScene(bool value)
        {
            inScene = value;
            foreach (Transform child in transform.children)
            {
                child.gameObject.SetScene(value);
            }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            // Deactivating calls no OnDisable here, unlike Unity.
            if (!was && activeInHierarchy && inScene && Engine.Live)
            {
                Engine.Activate(this);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { owner = this };
            components.Add(c);
            if (c is MonoBehaviour m && inScene && Engine.Live && activeInHierarchy)
            {
                Engine.Wake(m);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }

        /// <summary>Depth first, over this object and its active children.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        void Collect<T>(List<T> found)
        {
            if (!activeSelf)
            {
                return;
            }
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Collect(found);
            }
        }

        /// <summary>The first active object of the loaded scene with this name.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.ActiveObjects())
            {
                if (go.name == name)
                {
                    return go;
                }
            }
            return null;
        }

        /// <summary>Calls the named method, of any visibility, on each script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            // If no script has the method, nothing happens here. Unity by default logs an error
            // that the message has no receiver.
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour m)
                {
                    m.Call(methodName, value);
                }
            }
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        internal bool Running
        {
            get { return enabled && gameObject.inScene && gameObject.activeInHierarchy; }
        }

        /// <summary>Calls the named method if this script has one taking the given arguments.</summary>
        internal void Call(string methodName, params object[] args)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (mi.Name == methodName && mi.GetParameters().Length == args.Length)
                    {
                        // An exception from a script method escapes to the caller and stops the
                        // frame. Unity logs the exception and goes on with the other scripts.
                        try
                        {
                            mi.Invoke(this, args);
                        }
                        catch (TargetInvocationException e)
                        {
                            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                        }
                        return;
                    }
                }
            }
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Invokes.Add(new Engine.Pending { Owner = this, Method = methodName, Due = Engine.Now + time });
        }

        public void CancelInvoke()
        {
            Engine.Invokes.RemoveAll(p => p.Owner == this);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.Invokes.RemoveAll(p => p.Owner == this && p.Method == methodName);
        }

        /// <summary>Runs the routine to its first yield; it goes on in later frames.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // The routine keeps stepping while its object is in the scene, even when inactive or
            // disabled. Unity stops coroutines when the object is deactivated. Also unlike Unity,
            // no Coroutine handle is returned.
            Engine.Step(new Engine.Pending { Owner = this, Routine = routine });
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        Quaternion localRot = Quaternion.identity;
        Vector3? setAngles;

        public Quaternion localRotation
        {
            get { return localRot; }
            set { localRot = value; setAngles = null; }
        }

        /// <summary>Keeps the local position and rotation, now relative to the new parent.</summary>
        public void SetParent(Transform newParent)
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            else
            {
                Engine.Roots.Remove(gameObject);
            }
            // Unity's SetParent(parent) keeps the world position and rotation by default, which
            // this does not. A null parent throws here, while Unity makes the object a root.
            parentTransform = newParent;
            newParent.children.Add(this);
            gameObject.SetScene(newParent.gameObject.inScene);
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        /// <summary>Angles set on a root object read back as they were set, within 0..360.</summary>
        public Vector3 eulerAngles
        {
            get { return setAngles.HasValue && parentTransform == null ? setAngles.Value : rotation.eulerAngles; }
            set
            {
                rotation = Quaternion.Euler(value.x, value.y, value.z);
                setAngles = new Vector3(Mathf.Repeat(value.x, 360), Mathf.Repeat(value.y, 360), Mathf.Repeat(value.z, 360));
            }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void Translate(float x, float y, float z)
        {
            position = position + rotation * new Vector3(x, y, z);
        }

        public void Rotate(float x, float y, float z)
        {
            localRotation = localRot * Quaternion.Euler(x, y, z);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>The direct child with this name, active or not.</summary>
        public Transform Find(string childName)
        {
            // Unity's Transform.Find also accepts paths separated by "/". Here a path matches no
            // child.
            return children.Find(c => c.name == childName);
        }
    }
}
