// Stand-in for the Unity engine: LayerMask (a bit mask of layers) and the built-in layer names.
namespace UnityEngine
{
    public struct LayerMask
    {
        // Unity's built-in layers; a project's own layers are named in its settings, which are not here.
        static readonly string[] s_BuiltinLayers = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        int m_Mask;

        public int value
        {
            get { return m_Mask; }
            set { m_Mask = value; }
        }

        public static implicit operator int(LayerMask mask)
        {
            return mask.m_Mask;
        }

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask m;
            m.m_Mask = intVal;
            return m;
        }

        /// <summary>The layer index of a layer name, or -1 if no layer has that name.</summary>
        public static int NameToLayer(string layerName)
        {
            for (int i = 0; i < s_BuiltinLayers.Length; i++)
                if (s_BuiltinLayers[i] != null && s_BuiltinLayers[i] == layerName)
                    return i;
            return -1;
        }
    }
}
