// Stand-in for Unity's UI library (UnityEngine.UI): Slider. Its value stays within its range, 0..1.
namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        float m_Value;

        public float value
        {
            get { return m_Value; }
            set { m_Value = Mathf.Clamp01(value); }
        }
    }
}
