// Stand-in for the Unity engine (not Unity): objects, components and transforms, with only the
// members that the game's scripts call. Destroyed objects compare equal to null, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        /// <summary>Copies a prefab (GameObject) with its children and components.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be copied here: instantiating a component throws an
            // InvalidCastException, unlike Unity, which copies the component's object and returns
            // the copy's component.
            var source = (GameObject)(Object)original;
            GameObject copy = source.Copy(source.name + "(Clone)");
            Engine.Roots.Add(copy.transform);
            // Awake runs on every MonoBehaviour in the copy, inactive ones included, whereas Unity
            // skips objects that are inactive in the hierarchy.
            foreach (var behaviour in copy.GetComponentsInChildren<MonoBehaviour>())
                Engine.Call(behaviour, "Awake");
            return (T)(Object)copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.keep = true;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Gives the bare name, where Unity also appends the type in parentheses.
            return name;
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool keep;
        private bool active = true;

        public Transform transform { get; private set; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            Engine.Roots.Add(transform);
            foreach (Type type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
                AddComponent(type);
        }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts.
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return GetComponentsInChildren<T>().FirstOrDefault(c => c.gameObject.activeInHierarchy);
        }

        internal IEnumerable<T> GetComponentsInChildren<T>() where T : Component
        {
            return components.OfType<T>().Concat(transform.children.ToList().SelectMany(c => c.gameObject.GetComponentsInChildren<T>()));
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour)
                Engine.Call(component, "Awake");
            return component;
        }

        /// <summary>Finds an active object by name, or by a path whose first part is any object's name.</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.Split(new[] { '/' }, 2);
            foreach (Transform t in Engine.All().Where(t => t.name == parts[0] && t.gameObject.activeInHierarchy))
            {
                Transform found = parts.Length == 1 ? t : t.Find(parts[1]);
                if (found != null && found.gameObject.activeInHierarchy)
                    return found.gameObject;
            }
            return null;
        }

        internal GameObject Copy(string copyName)
        {
            var copy = (GameObject)MemberwiseClone();
            copy.name = copyName;
            copy.keep = false;
            copy.components = components.Select(c => c.CopyTo(copy)).ToList();
            copy.transform = copy.GetComponent<Transform>();
            foreach (Transform child in transform.children)
            {
                Transform childCopy = child.gameObject.Copy(child.name).transform;
                childCopy.parentField = copy.transform;
                copy.transform.children.Add(childCopy);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return gameObject.GetComponentInChildren<T>();
        }

        internal virtual Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine through to its end at once.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                if (routine.Current is IEnumerator inner)
                    StartCoroutine(inner);
            }
            return new Coroutine();
        }
    }

    public sealed class Coroutine
    {
    }

    public class WaitForSeconds
    {
        /// <summary>
        /// The seconds are ignored, since StartCoroutine never waits on this, while Unity resumes
        /// the coroutine only after that much scaled time.
        /// </summary>
        public WaitForSeconds(float seconds)
        {
        }
    }

    public class Transform : Component
    {
        internal Transform parentField;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Vector3 eulerAngles;

        public Transform parent
        {
            get => parentField;
            set => SetParent(value, true);
        }

        public int childCount => children.Count;

        public Vector3 lossyScale => parentField == null ? localScale : Vector3.Scale(parentField.lossyScale, localScale);

        /// <summary>World position: the parent's position plus the local position in the parent's scale.</summary>
        public Vector3 position
        {
            // Rotation is left out of the world position, unlike Unity, where the parent's
            // rotation turns the local offset.
            get => parentField == null ? localPosition : parentField.position + Vector3.Scale(parentField.lossyScale, localPosition);
            set => localPosition = parentField == null ? value : Vector3.Divide(value - parentField.position, parentField.lossyScale);
        }

        private List<Transform> Siblings => parentField == null ? Engine.Roots : parentField.children;

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 worldPosition = position, worldScale = lossyScale;
            Siblings.Remove(this);
            parentField = newParent;
            Siblings.Add(this);
            if (!worldPositionStays)
                return;
            position = worldPosition;
            localScale = newParent == null ? worldScale : Vector3.Divide(worldScale, newParent.lossyScale);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>A child by name, or a path of names; inactive children are found too.</summary>
        public Transform Find(string name)
        {
            Transform found = this;
            foreach (string part in name.Split('/'))
            {
                found = found.children.FirstOrDefault(c => c.name == part);
                if (found == null)
                    return null;
            }
            return found;
        }

        public void SetAsFirstSibling()
        {
            Siblings.Remove(this);
            Siblings.Insert(0, this);
        }

        public void SetAsLastSibling()
        {
            Siblings.Remove(this);
            Siblings.Add(this);
        }

        public void Rotate(Vector3 eulers)
        {
            // Only adds to the stored angles, where Unity composes the rotation in the object's
            // local space.
            eulerAngles += eulers;
        }

        internal override Component CopyTo(GameObject owner)
        {
            var copy = (Transform)base.CopyTo(owner);
            copy.parentField = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        public Vector2 anchoredPosition
        {
            // Taken straight from localPosition; in Unity it is measured from the anchors.
            get => new Vector2(localPosition.x, localPosition.y);
            set
            {
                localPosition.x = value.x;
                localPosition.y = value.y;
            }
        }
    }
}
