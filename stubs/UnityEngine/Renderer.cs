// Stand-in for the Unity engine: Renderer, MeshRenderer and SkinnedMeshRenderer. Nothing is drawn; a renderer
// keeps its materials and settings. With no mesh here, its bounds are a unit cube at the object, scaled with it.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        // Which materials are already this renderer's own copies. Not copied by Instantiate: a copy of the
        // object makes its own copies again.
        [System.NonSerialized] bool[] m_Instanced = new bool[0];
        bool m_Enabled = true;

        public int lightmapIndex = -1;
        public Vector4 lightmapScaleOffset = new Vector4(1f, 1f, 0f, 0f);
        public int sortingOrder;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public Bounds bounds
        {
            get { return new Bounds(transform.position, transform.lossyScale); }
        }

        Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set
            {
                if (m_Materials.Length == 0)
                {
                    m_Materials = new Material[1];
                    m_Instanced = new bool[1];
                }
                m_Materials[0] = value;
                if (m_Instanced.Length > 0)
                    m_Instanced[0] = false;
            }
        }

        /// <summary>This renderer's own copy of its first material, made on first use (as in Unity).</summary>
        public Material material
        {
            get
            {
                if (m_Materials.Length == 0 || m_Materials[0] == null)
                    return null;
                Instance(0);
                return m_Materials[0];
            }
            set
            {
                sharedMaterial = value;
            }
        }

        /// <summary>This renderer's own copies of all its materials.</summary>
        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_Materials.Length; i++)
                    if (m_Materials[i] != null)
                        Instance(i);
                return (Material[])m_Materials.Clone();
            }
            set
            {
                m_Materials = value != null ? (Material[])value.Clone() : new Material[0];
                m_Instanced = new bool[m_Materials.Length];
            }
        }

        void Instance(int i)
        {
            if (m_Instanced.Length != m_Materials.Length)
                System.Array.Resize(ref m_Instanced, m_Materials.Length);
            if (m_Instanced[i])
                return;
            Material copy = new Material(m_Materials[i]);
            copy.name = m_Materials[i].name + " (Instance)";
            m_Materials[i] = copy;
            m_Instanced[i] = true;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }
}
