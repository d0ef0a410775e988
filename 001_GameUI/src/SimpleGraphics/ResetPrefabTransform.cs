/*
 * Bakes the source object's local rotation and scale into mesh data on the target, then calls
 * clear on the target's transform and recalculates bounds. Vertices are scaled and rotated, while
 * normals and tangent directions are only rotated and renormalized. When target and source differ,
 * the triangles, UVs and material are copied as well. When they are the same object, its shared
 * mesh is rewritten in place, which affects every user of that mesh. resetMesh takes target first,
 * the reverse of the constructor.
 */
using UnityEngine;

namespace SimpleGraphics
{
    public class ResetPrefabTransform
    {
        public ResetPrefabTransform(GameObject source, GameObject target)
        {
            resetMesh(target, source);
        }

        private void resetMesh(GameObject target, GameObject source)
        {
            Vector3 pos = source.transform.localPosition;
            MeshFilter source_mf = source.GetComponent<MeshFilter>();
            MeshRenderer source_mr = source.GetComponent<MeshRenderer>();
            // Nothing happens when the source has no mesh.
            if (null != source_mf && null != source_mf.sharedMesh)
            {
                Vector3[] v = source_mf.sharedMesh.vertices;
                for (int i = 0; i < v.Length; ++i)
                {
                    // Only the local rotation and scale are applied, so the result stays relative
                    // to the local position whatever the parent transform is.
                    v[i] = source.transform.localRotation * Vector3.Scale(source.transform.localScale, v[i]);
                }

                MeshFilter target_mf = target.GetComponent<MeshFilter>();
                if (null == target_mf)
                {
                    target_mf = target.AddComponent<MeshFilter>();
                }
                if (null == target_mf.sharedMesh)
                {
                    target_mf.sharedMesh = new Mesh();
                }

                // When target is source, the two filters share one mesh, so topology and UVs are
                // already present and only the geometry channels are rewritten.
                if (target != source)
                {
                    target_mf.sharedMesh.vertices = v;
                    for (int i = 0; i < source_mf.sharedMesh.subMeshCount; i++)
                    {
                        target_mf.sharedMesh.SetTriangles(source_mf.sharedMesh.GetTriangles(i), i);
                    }
                    target_mf.sharedMesh.uv = source_mf.sharedMesh.uv;
                    target_mf.sharedMesh.uv2 = source_mf.sharedMesh.uv2;
                }

                Vector3[] n = source_mf.sharedMesh.normals;
                for (int i = 0; i < n.Length; i++)
                {
                    // Example: a 90-degree rotation about y turns the normal (1,0,0) into
                    // (0,0,-1).
                    n[i] = source.transform.localRotation * n[i];
                    n[i].Normalize();
                }
                target_mf.sharedMesh.normals = n;

                Vector4[] t = source_mf.sharedMesh.tangents;
                for (int i = 0; i < t.Length; i++)
                {
                    // Only xyz is transformed; w keeps the bitangent sign.
                    Vector3 d = source.transform.localRotation * (Vector3)t[i];
                    d.Normalize();
                    t[i] = new Vector4(d.x, d.y, d.z, t[i].w);
                }
                target_mf.sharedMesh.tangents = t;

                if (target != source)
                {
                    // A MeshRenderer is added, not looked up, and it receives only the source's
                    // first shared material.
                    MeshRenderer target_mr = target.AddComponent<MeshRenderer>();
                    target_mr.sharedMaterial = source_mr.sharedMaterial;
                }

                target.transform.clear();

                // For target == source this is the first vertex write. In both cases the bounds
                // are recalculated from the baked vertices.
                target_mf.sharedMesh.vertices = v;
                target_mf.sharedMesh.RecalculateBounds();
            }
        }
    }
}
