// Stand-in for Unity's UnityEngine.Object: the base of everything a scene holds. Unity is the host
// that loads the game's scripts; it can't run here, so this plain stand-in lets the scripts run.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>
        /// Every component of type T on the active objects of the open scene.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return SceneManagement.SceneManager.objects
                .Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<T>())
                .ToArray();
        }
    }
}
