using UnityEngine;

/// <summary>
/// Helpers for showing models loaded from asset bundles.
/// </summary>
public class ModelShowUtil
{
    /// <summary>
    /// Re-binds every material under root to the shader of the same name found at run time, so a
    /// model or scene whose shaders came from an asset bundle (built for another platform, shown
    /// pink in the editor) renders with the local shaders. Shaders not found locally are kept.
    /// </summary>
    public static void resetShader(Transform root)
    {
        if (root == null)
        {
            return;
        }
        foreach (Renderer renderer in root.GetComponentsInChildren<Renderer>())
        {
            foreach (Material material in renderer.materials)
            {
                if (material == null || material.shader == null)
                {
                    continue;
                }
                Shader shader = Shader.Find(material.shader.name);
                if (shader != null)
                {
                    material.shader = shader;
                }
            }
        }
    }
}
