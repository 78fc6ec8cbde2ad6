// Stand-in for the Unity engine: Material and Shader. Nothing is drawn; a material keeps its shader and the
// colors and textures set on it by property name (color is "_Color", mainTexture is "_MainTex").
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        Shader()
        {
        }

        /// <summary>
        /// The shader of that name. The shaders are art that is not here, so any name gives a placeholder
        /// shader carrying that name (the same object for the same name).
        /// </summary>
        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            Shader s;
            if (!s_Found.TryGetValue(name, out s) || !s)
            {
                s = new Shader();
                s.name = name;
                s_Found[name] = s;
            }
            return s;
        }

        static readonly Dictionary<string, Shader> s_Found = new Dictionary<string, Shader>();
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();

        public Shader shader;

        Material()
        {
        }

        /// <summary>A copy of the source: same name, shader and properties.</summary>
        internal Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            foreach (KeyValuePair<string, Color> kv in source.m_Colors)
                m_Colors[kv.Key] = kv.Value;
            foreach (KeyValuePair<string, Texture> kv in source.m_Textures)
                m_Textures[kv.Key] = kv.Value;
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public void SetColor(string propertyName, Color color)
        {
            m_Colors[propertyName] = color;
        }

        Color GetColor(string propertyName)
        {
            Color c;
            return m_Colors.TryGetValue(propertyName, out c) ? c : Color.white;
        }

        /// <summary>No float is ever set here (and the placeholder shaders have no defaults), so every one reads 0.</summary>
        public float GetFloat(string propertyName)
        {
            return 0f;
        }

        void SetTexture(string propertyName, Texture texture)
        {
            m_Textures[propertyName] = texture;
        }

        /// <summary>By property id; ids are kept apart from names, as no id-to-name table exists here.</summary>
        public void SetTexture(int nameID, Texture texture)
        {
            m_Textures["#" + nameID] = texture;
        }

        Texture GetTexture(string propertyName)
        {
            Texture t;
            return m_Textures.TryGetValue(propertyName, out t) ? t : null;
        }
    }
}
