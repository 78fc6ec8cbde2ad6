// Stand-in for Unity's UI library (UnityEngine.UI): Image, which shows a sprite (kept, not drawn) and a fill amount.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        Sprite m_Sprite;
        Sprite m_OverrideSprite;
        float m_FillAmount = 1f;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        /// <summary>The sprite shown instead of sprite while set; reading it gives sprite when none is set.</summary>
        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : m_Sprite; }
            set { m_OverrideSprite = value; }
        }

        /// <summary>How much of the image is shown, 0..1.</summary>
        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }

        /// <summary>The placeholder sprites have no pixel size of their own, so the RectTransform keeps its size.</summary>
        public void SetNativeSize()
        {
        }
    }
}
