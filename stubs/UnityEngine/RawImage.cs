// Stand-in for Unity's UI library (UnityEngine.UI): RawImage, which shows a texture (kept, not drawn).
namespace UnityEngine.UI
{
    public class RawImage : MaskableGraphic
    {
        public Texture texture;
    }
}
