// Stand-in for Unity's scene manager, not the engine: a scene is loaded by the builder that the host gave for its name.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            Scene scene = new Scene();
            scene.name = Engine.scene;
            return scene;
        }

        public static void LoadScene(string sceneName)
        {
            if(!Engine.scenes.Contains(sceneName))
            {
                Debug.Log("Scene '" + sceneName + "' is not in the build.");
                return;
            }
            Engine.next = sceneName;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            LoadScene(Engine.scenes[sceneBuildIndex]);
        }
    }
}
