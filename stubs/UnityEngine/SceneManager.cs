// Stand-in for the game engine's scene loading (UnityEngine.SceneManagement). No scene files exist
// here: sceneLoaded is where the host builds the loaded scene's objects.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene activeScene;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        /// <summary>
        /// Single destroys every object that DontDestroyOnLoad did not keep and makes the scene the
        /// active one; Additive keeps them all. Both then raise sceneLoaded.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            Scene scene = new Scene { name = sceneName };
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject gameObject in GameObject.scene.Where(o => o.transform.parent == null && !o.kept).ToArray())
                {
                    Object.Destroy(gameObject);
                }
                activeScene = scene;
            }
            sceneLoaded?.Invoke(scene, mode);
        }
    }
}
