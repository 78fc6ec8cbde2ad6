// Stand-in for Unity's UI library (UnityEngine.UI): InputField. The text set on it is kept and shown in its text
// component. There is no keyboard here.
namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        string m_Text = string.Empty;

        public Text textComponent;

        public string text
        {
            get { return m_Text; }
            set
            {
                m_Text = value ?? string.Empty;
                if (textComponent != null)
                    textComponent.text = m_Text;
            }
        }
    }
}
