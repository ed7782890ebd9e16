// Stand-in for Unity's scene manager: it keeps the active build index.
namespace UnityEngine.SceneManagement;

public struct Scene
{
    public int buildIndex;
}

public static class SceneManager
{
    static Scene active;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(int sceneBuildIndex) => active.buildIndex = sceneBuildIndex;
}
