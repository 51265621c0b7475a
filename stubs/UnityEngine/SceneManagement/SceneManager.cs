// Stand-in for Unity's SceneManager: a scene is the builder registered for its name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static string activeScene;

        // Not a Unity API: what Unity reads from the scene file, the example or a test gives here.
        public static void Register(string sceneName, Action build)
        {
            scenes[sceneName] = build;
        }

        // Destroys all but what DontDestroyOnLoad keeps, then builds the scene anew.
        public static void LoadScene(string sceneName)
        {
            Engine.objects.Where(o => !Kept(o)).ToList().ForEach(o => o.Remove());
            activeScene = sceneName;
            scenes[sceneName]();
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = activeScene };
        }

        private static bool Kept(GameObject obj)
        {
            return obj.transform.parent == null ? obj.kept : Kept(obj.transform.parent.gameObject);
        }
    }
}
