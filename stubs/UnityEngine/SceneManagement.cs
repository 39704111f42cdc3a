// Stand-in for Unity's scene loading (UnityEngine.SceneManagement), written from what the game's scripts call; no Unity code.
// No scene file is read: loading one removes every object not passed to DontDestroyOnLoad and names the new scene.
namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        static Scene active;
        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            Engine.Unload();
            active = new Scene(sceneName);
        }
    }
}
