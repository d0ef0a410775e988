/*
 * Raises height to the tallest world-space bounds height among the object's own Renderer and all
 * Renderers below it. It takes the largest single height, not the combined extent, and keeps the
 * caller's value if larger.
 */
using UnityEngine;

namespace SimpleGraphics
{
    public class UnityMeshTools
    {
        public static void getMeshHierarchyHeight(GameObject go, ref float height)
        {
            Renderer rndr = go.GetComponent<Renderer>();
            if (null != rndr)
            { // if it has a mesh, add it to the height
                height = Mathf.Max(height, rndr.bounds.size.y);
            }

            Renderer[] renderers = go.GetComponentsInChildren<Renderer>();
            for (int i = 0; i < renderers.Length; i++)
            {
                height = Mathf.Max(height, renderers[i].bounds.size.y);
            }
        }
    }
}
