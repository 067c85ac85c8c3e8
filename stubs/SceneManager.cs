// Stand-in for Unity's SceneManager: one open scene at a time. Loading a scene unloads the open
// one: its objects are gone (OnDisable runs on the active ones) and their coroutines stop.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static string activeScene = "";

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in objects.ToList())
            {
                if (go.activeInHierarchy)
                    go.Deactivated();
            }
            objects.Clear();
            Player.coroutines.Clear();
            Player.pendingStarts.Clear();
            activeScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = activeScene };
        }
    }
}
