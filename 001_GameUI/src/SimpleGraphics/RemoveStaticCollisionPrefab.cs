/*
 * The constructor walks the hierarchy below a GameObject depth-first and destroys each descendant
 * that has a MeshRenderer and whose object name or material name contains "collision". The root
 * object passed in is never tested itself.
 */
using UnityEngine;

namespace SimpleGraphics
{
    public class RemoveStaticCollisionPrefab
    {
        public RemoveStaticCollisionPrefab(GameObject parent)
        {
            removeCollisionChildren(parent);
        }

        private void removeCollisionChildren(GameObject go)
        {
            // Destruction is deferred until after the enumeration, so the child list is not
            // changed while it is being iterated.
            System.Collections.Generic.List<GameObject> to_destroy = new System.Collections.Generic.List<GameObject>();
            foreach (Transform tr in go.transform)
            {
                // Recursing before the test means a child's own descendants are handled even if
                // that child is destroyed afterwards.
                removeCollisionChildren(tr.gameObject);
                MeshRenderer mr = tr.gameObject.GetComponent<MeshRenderer>();
                if (null != mr)
                {
                    if (tr.gameObject.name.Contains("collision") || mr.material.name.Contains("collision"))
                    {
                        to_destroy.Add(tr.gameObject);
                    }
                }
            }
            foreach (GameObject o in to_destroy)
            {
                DestroyUnityGameObject.destroy(o, false);
            }
        }
    }
    
}
