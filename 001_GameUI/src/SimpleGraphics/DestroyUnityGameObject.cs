/*
 * Tears down a GameObject hierarchy depth-first: each child is destroyed first by recursion, then,
 * when destroy_internals is set, the meshes held by the object's MeshCollider and MeshFilter, and
 * finally the object itself.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SimpleGraphics
{
    /*
     * DestroyUnityGameObject destroys the GameObject Completely
     */
    public class DestroyUnityGameObject
    {
        public DestroyUnityGameObject()
        {
        }
        
        // Destroy the unity component, but also destroy meshes
        public static void destroy(GameObject go, bool destroy_internals)
        {
            // A null object ends the recursion without doing anything.
            if (null == go) return;
            
            // Children are copied into a list before recursing, because destroying them while
            // enumerating the transform would change the hierarchy being walked.
            List<GameObject> children = new List<GameObject>();
            
            //Same as: for each child as Transform in transform
            foreach (Transform child in go.transform)
            {
                children.Add(child.gameObject);
            }
            foreach (GameObject child in children)
            {
                DestroyUnityGameObject.destroy(child, destroy_internals);
            }
                        
            if (destroy_internals) 
            {
                MeshCollider mc = go.GetComponent<MeshCollider>();
                if (null != mc && null != mc.sharedMesh)
                {
                    MonoBehaviour.DestroyObject(mc.sharedMesh);
                    mc.sharedMesh = null;
                }
                MeshFilter mf = go.GetComponent<MeshFilter>();
                if (null != mf && null != mf.mesh)
                {
                    MonoBehaviour.DestroyImmediate(mf.mesh);
                    mf.mesh = null;
                }
            }
            
            // The second argument lets Unity destroy assets as well.
            MonoBehaviour.DestroyImmediate(go, true);
        }
    }
}
