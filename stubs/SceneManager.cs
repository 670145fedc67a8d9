// Stand-in for the Unity engine's scene manager: a scene is its name, made active by LoadScene.
namespace UnityEngine.SceneManagement;

public record struct Scene(string name);

public static class SceneManager
{
    static Scene active;
    public static Scene GetActiveScene() => active;
    public static void LoadScene(string sceneName) => active = new(sceneName);
}
