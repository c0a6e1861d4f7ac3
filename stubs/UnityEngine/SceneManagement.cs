// Stand-in for the Unity engine, not Unity's code: the host's side of scene loading, that is the
// build list of scene names and the code that fills a scene with its objects.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string[] buildList = new string[0];
        public static Action<string> buildScene;
        internal static int loaded = -1;
        internal static int pending = -1;

        // Unloads the scene in play (statics stay) and builds the requested one.
        internal static void LoadPending()
        {
            if (pending < 0)
            {
                return;
            }
            foreach (var g in Engine.objects.Where(g => g.transform.parent == null).ToArray())
            {
                Object.Destroy(g);
            }
            loaded = pending;
            pending = -1;
            buildScene(buildList[loaded]);
        }
    }
}
