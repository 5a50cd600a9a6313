// Stand-in for Unity's scene manager (UnityEngine.SceneManagement), which can't run here: a load
// happens at the end of the frame, when the host builds the scene.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        /// <summary>Build index 0 is MainScene; n is "scene" + n.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            LoadScene(sceneBuildIndex == 0 ? "MainScene" : "scene" + sceneBuildIndex);
        }
    }
}
