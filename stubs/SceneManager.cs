// Stand-in for Unity's SceneManager.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Action<int> sceneBuilder;
    /// <summary>
    /// Any index simply runs sceneBuilder.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex) => sceneBuilder(sceneBuildIndex);
}
