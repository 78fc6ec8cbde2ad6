// Stand-in for the Unity engine: Sprite, an image for the UI (the ones here are blank placeholders).
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        Sprite()
        {
        }
    }
}
