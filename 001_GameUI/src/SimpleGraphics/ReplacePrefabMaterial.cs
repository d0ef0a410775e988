/*
 * Three recursive walks over a GameObject hierarchy rewrite the material slots of every
 * MeshRenderer they find. replace puts a single material into every slot. The two copy variants
 * call a factory for each slot with the current shared material and the object that owns the
 * renderer. The number of slots on each renderer is kept.
 */
using UnityEngine;

namespace SimpleGraphics
{
    public class ReplacePrefabMaterial
    {
        public ReplacePrefabMaterial()
        {
        }

        public static void replace(GameObject target, Material material)
        {
            MeshRenderer mr = target.GetComponent<MeshRenderer>();
            if (null != mr)
            {
                // The sharedMaterials getter returns an array that has to be assigned back for the
                // change to take effect.
                Material[] ms = mr.sharedMaterials;
                for (int i = 0; i < ms.Length; i++)
                {
                    ms[i] = material;
                }
                mr.sharedMaterials = ms;
            }
            foreach (Transform tr in target.transform)
            {
                replace(tr.gameObject, material);
            }
        }

        /// <summary>
        /// Assigns the factory's results through materials. Using materials rather than
        /// sharedMaterials is the only difference from replaceSharedMaterialWithCopy.
        /// </summary>
        public static void replaceWithCopy(GameObject target, System.Func<Material, GameObject, Material> copyMaterial)
        {
            MeshRenderer mr = target.GetComponent<MeshRenderer>();
            if (null != mr)
            {
                Material[] ms = mr.sharedMaterials;
                Material[] dest = new Material[ms.Length];
                for (int i = 0; i < ms.Length; i++)
                {
                    dest[i] = copyMaterial(ms[i], target);
                }
                mr.materials = dest;
            }
            foreach (Transform tr in target.transform)
            {
                replaceWithCopy(tr.gameObject, copyMaterial);
            }
        }

        /// <summary>
        /// Assigns the factory's results through sharedMaterials. The factory is still called once
        /// per slot, and its results are not reused between renderers.
        /// </summary>
        public static void replaceSharedMaterialWithCopy(GameObject target, System.Func<Material, GameObject, Material> copyMaterial)
        {
            MeshRenderer mr = target.GetComponent<MeshRenderer>();
            if (null != mr)
            {
                Material[] ms = mr.sharedMaterials;
                Material[] dest = new Material[ms.Length];
                for (int i = 0; i < ms.Length; i++)
                {
                    dest[i] = copyMaterial(ms[i], target);
                }
                mr.sharedMaterials = dest;
            }
            foreach (Transform tr in target.transform)
            {
                replaceSharedMaterialWithCopy(tr.gameObject, copyMaterial);
            }
        }
    }
}
