// Stand-in for Unity's GameObject: components, a transform, a tag and the active flag, with the
// lifecycle that Unity runs (Awake when an object becomes active, OnDisable when it turns inactive).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            SceneManager.objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// No OnEnable is called in this stub when an object turns active, unlike Unity, which
        /// calls it.
        /// </summary>
        public void SetActive(bool value)
        {
            List<GameObject> activeBefore = Subtree().Where(go => go.activeInHierarchy).ToList();
            active = value;
            foreach (GameObject go in Subtree())
            {
                bool wasActive = activeBefore.Contains(go);
                if (go.activeInHierarchy && !wasActive)
                {
                    foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToList())
                        behaviour.Awaken();
                }
                else if (wasActive && !go.activeInHierarchy)
                {
                    go.Deactivated();
                }
            }
        }

        internal void Deactivated()
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                behaviour.Disabled();
        }

        IEnumerable<GameObject> Subtree()
        {
            yield return this;
            for (int i = 0; i < transform.childCount; i++)
                foreach (GameObject go in transform.GetChild(i).gameObject.Subtree())
                    yield return go;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
                behaviour.Awaken();
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// The first T on this object, else on its children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            // Inactive objects are searched too in this stub, unlike Unity, whose
            // GetComponentInChildren() skips components on inactive objects.
            return Subtree().SelectMany(go => go.components.OfType<T>()).FirstOrDefault();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return SceneManager.objects.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
        }
    }
}
