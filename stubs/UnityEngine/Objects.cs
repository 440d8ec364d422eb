// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour): scene objects, prefabs, components and script messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// There is no == overload here, so a destroyed object still compares unequal to null, unlike
    /// Unity, where a destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        string objectName = string.Empty;
        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>Deep-copies a prefab or scene object into the scene; its scripts wake at once.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only GameObjects are accepted: any other Object fails this cast with an
            // InvalidCastException, unlike Unity, which can also clone a component and then
            // returns the clone's matching component.
            GameObject source = (GameObject)original;
            GameObject copy = GameObject.Copy(source, null);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (MonoBehaviour script in copy.Scripts(true))
                Engine.Wake(script);
            return copy;
        }

        /// <summary>Destroys the object at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.pendingDestroys.Add(obj);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab, destroyed;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.roots.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// This only stores the flag, unlike Unity, which also sends OnEnable or OnDisable to the
        /// object's scripts when its active state changes.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            // The new component gets its owner but no script is woken here, unlike Unity, which
            // runs a new MonoBehaviour's Awake at once on an active object.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>This object's components first, then those of its active descendants, depth first.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>(components.OfType<T>());
            foreach (Transform child in transform.children)
                if (child.gameObject.activeInHierarchy)
                    found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return found.ToArray();
        }

        public static GameObject Find(string name) => Engine.SceneObjects(false).FirstOrDefault(o => o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.SceneObjects(false).Where(o => o.tag == tag).ToArray();

        /// <summary>This object and its descendants, depth first; inactive ones only when asked.</summary>
        internal IEnumerable<GameObject> Tree(bool includeInactive)
        {
            if (!includeInactive && !active) yield break;
            yield return this;
            foreach (Transform child in transform.children.ToList())
                foreach (GameObject o in child.gameObject.Tree(includeInactive))
                    yield return o;
        }

        internal IEnumerable<MonoBehaviour> Scripts(bool includeInactive) =>
            Tree(includeInactive).SelectMany(o => o.components.OfType<MonoBehaviour>());

        internal static GameObject Copy(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            if (parent != null) copy.transform.SetParentLocal(parent);
            copy.transform.CopyLocal(source.transform);
            foreach (Component component in source.components.Skip(1))
                copy.components.Add(component.CloneFor(copy));
            foreach (Transform child in source.transform.children)
                Copy(child.gameObject, copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();

        /// <summary>A copy of this component for an instantiated object, its field values copied.</summary>
        internal virtual Component CloneFor(GameObject owner)
        {
            // Field values are copied shallowly, so a field that refers to an object inside the
            // source hierarchy still refers to the original afterwards, unlike Unity, which remaps
            // such references to the clone's own copies.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPositionValue;
        Quaternion localRotationValue = Quaternion.identity;
        Vector3 localScaleValue = new Vector3(1, 1, 1);

        public Vector3 localScale { get => localScaleValue; set => localScaleValue = value; }
        public Transform GetChild(int index) => children[index];

        public Vector3 lossyScale
        {
            get
            {
                if (parentTransform == null) return localScaleValue;
                Vector3 p = parentTransform.lossyScale;
                return new Vector3(p.x * localScaleValue.x, p.y * localScaleValue.y, p.z * localScaleValue.z);
            }
        }

        public Vector3 position
        {
            get
            {
                if (parentTransform == null) return localPositionValue;
                Vector3 s = parentTransform.lossyScale;
                Vector3 scaled = new Vector3(localPositionValue.x * s.x, localPositionValue.y * s.y, localPositionValue.z * s.z);
                return parentTransform.position + parentTransform.rotation * scaled;
            }
            set
            {
                if (parentTransform == null) { localPositionValue = value; return; }
                Vector3 s = parentTransform.lossyScale;
                Vector3 local = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
                localPositionValue = new Vector3(local.x / s.x, local.y / s.y, local.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotationValue : parentTransform.rotation * localRotationValue;
            set => localRotationValue = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        /// <summary>Sets the parent, keeping the world position, rotation and scale.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 worldPosition = position, worldScale = lossyScale;
                Quaternion worldRotation = rotation;
                SetParentLocal(value);
                position = worldPosition;
                rotation = worldRotation;
                Vector3 p = value == null ? new Vector3(1, 1, 1) : value.lossyScale;
                localScaleValue = new Vector3(worldScale.x / p.x, worldScale.y / p.y, worldScale.z / p.z);
            }
        }

        internal void SetParentLocal(Transform value)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Engine.roots.Remove(gameObject);
            parentTransform = value;
            if (value != null) value.children.Add(this);
            else if (!gameObject.isPrefab && !gameObject.destroyed) Engine.roots.Add(gameObject);
        }

        internal void CopyLocal(Transform source)
        {
            localPositionValue = source.localPositionValue;
            localRotationValue = source.localRotationValue;
            localScaleValue = source.localScaleValue;
        }

        /// <summary>The corners of a local box, placed in the world by this transform.</summary>
        internal Bounds WorldBox(IEnumerable<Vector2> localPoints)
        {
            Vector3 s = lossyScale, origin = position;
            Quaternion turn = rotation;
            List<Vector3> world = localPoints.Select(p => origin + turn * new Vector3(p.x * s.x, p.y * s.y)).ToList();
            if (world.Count == 0) return new Bounds(origin, Vector3.zero);
            float minX = world.Min(p => p.x), maxX = world.Max(p => p.x), minY = world.Min(p => p.y), maxY = world.Max(p => p.y);
            return new Bounds(new Vector3((minX + maxX) / 2, (minY + maxY) / 2, origin.z), new Vector3(maxX - minX, maxY - minY, 0));
        }

        internal Bounds WorldBox(Vector2 size) => WorldBox(new[] {
            new Vector2(-size.x / 2, -size.y / 2), new Vector2(size.x / 2, -size.y / 2),
            new Vector2(size.x / 2, size.y / 2), new Vector2(-size.x / 2, size.y / 2) });
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the routine to its first yield at once; the frames carry it on.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        internal override Component CloneFor(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CloneFor(owner);
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitingFor;
        internal int yieldFrame;
        internal double resumeTime;
        internal bool finished;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
