// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): a load by name takes effect
// at the end of the frame, through Engine's build list.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pending = Engine.IndexOf(sceneName);
        }
    }
}
