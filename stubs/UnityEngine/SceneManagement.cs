// Stand-in for the Unity engine: the UnityEngine.SceneManagement namespace. The project imports it but calls none of
// its types (its SceneManager is the project's own class), and no scenes ship with the stand-in. A namespace exists in
// an assembly only through a type, so it holds Unity's LoadSceneMode.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }
}
