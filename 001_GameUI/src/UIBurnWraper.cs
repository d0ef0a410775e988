/*
 * Feeds alphaLevel and alphaThreshold to the Image material's _Level and _Threshold properties
 * every frame, also in edit mode.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
[ExecuteInEditMode]
public class UIBurnWraper : MonoBehaviour
{
    [Range(0f, 1f)]
    public float alphaLevel;

    [Range(0f, 1f)]
    public float alphaThreshold;

    private Material material;
    public Image image;

    public void setImage(Image image)
    {
        this.image = image;
        // Clearing material makes the next Update bind to the new image.
        this.material = null;
    }

    void Start()
    {
    }

    private void Update()
    {
        if (material == null && image != null)
        {
            // In play mode the material is copied so changes stay on this Image; in the editor the
            // shared material is edited directly.
            if (Application.isPlaying)
            {
                material = Instantiate(image.material);
                image.material = material;
            }
            else
            {
                this.material = image.material;
            }
        }


        if (material != null)
        {
            material.SetFloat("_Level", alphaLevel);
            material.SetFloat("_Threshold", alphaThreshold);
        }
    }
}
