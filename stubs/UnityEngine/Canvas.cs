// Stand-in for the Unity engine: Canvas, CanvasRenderer and RenderMode. A root canvas's RectTransform is the size of
// the screen (1280x720), so the UI under it has a parent rect; nothing is drawn.
namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1
    }

    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;
        public int sortingOrder;
        public bool overrideSorting;

        Canvas()
        {
            if (ReferenceEquals(gameObject, null))
                return;
            RectTransform rt = gameObject.EnsureRectTransform();
            if (rt.parent == null)
                rt.sizeDelta = new Vector2(Screen.width, Screen.height);
        }
    }

    /// <summary>The per-graphic draw state. Nothing is drawn, so the alpha set on it has no effect.</summary>
    public sealed class CanvasRenderer : Component
    {
        public void SetAlpha(float alpha)
        {
        }
    }
}
