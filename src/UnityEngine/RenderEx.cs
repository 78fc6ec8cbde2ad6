/*
 * Adds a Renderer extension that tests whether the renderer's world-space bounding box intersects
 * a camera's view frustum.
 */
using UnityEngine;

namespace UnityEngine
{
    /// <summary>
    /// 渲染扩展工具，目前里面有对相机可裁减检测的扩展
    /// *注意：如果增加工具方法的时候，一定要加注释，并且注释到个人觉得都能看懂，一定不能出现难以理解的情况 方便审核代码
    /// </summary>
    public static class RenderEx
    {

        /// <summary>
        /// 判断该Renderer和Camera的视锥体是否有交集
        /// </summary>
        public static bool IsVisibleFrom(this Renderer renderer, Camera camera) {


            // The frustum planes are recomputed on every call from the camera's current transform
            // and projection.
            Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);




            return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
        }

    }
}
