// Stand-ins for Unity's Component, Transform, Behaviour and the built-in components the game's
// scripts touch: Collider2D, Animator, Animation and AudioSource. Each keeps only the state that
// the scripts set or the host reads.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Keeps localPosition unchanged, unlike Unity, whose SetParent keeps the world position by
        /// default.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Collider2D : Behaviour
    {
    }

    public struct AnimatorStateInfo
    {
        public int fullPathHash;
    }

    public class Animator : Behaviour
    {
        int stateHash;

        /// <summary>
        /// Same name, same number, on every run (FNV-1a over the name's characters).
        /// </summary>
        public static int StringToHash(string name)
        {
            unchecked
            {
                uint hash = 2166136261;
                foreach (char c in name)
                    hash = (hash ^ c) * 16777619;
                return (int)hash;
            }
        }

        /// <summary>
        /// Ignores layer and normalizedTime and switches state at once; Unity switches on the
        /// animator's next update.
        /// </summary>
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            stateHash = stateNameHash;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { fullPathHash = stateHash };
        }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Plays nothing, and isPlaying never turns false again, unlike Unity.
        /// </summary>
        public void Play() => isPlaying = true;
    }
}
