/*
 * Sets up this object's river material once the active location's environment cubemap exists.
 * Update polls each frame; on the first frame the cubemap is available it assigns it and a
 * specular cubemap built from the six face textures, then never repeats the setup.
 */
using System.Collections.Generic;
using UnityEngine;
using Locations;

public class CheapRiver : MonoBehaviour
{
    private bool m_initialized;

    public Texture2D specularSkyboxPositiveX;
    public Texture2D specularSkyboxPositiveY;
    public Texture2D specularSkyboxPositiveZ;
    public Texture2D specularSkyboxNegativeX;
    public Texture2D specularSkyboxNegativeY;
    public Texture2D specularSkyboxNegativeZ;
    public bool specularSkyboxFlip;

    Cubemap m_specularCubeMap;

    void Start()
    {
    }

    /// <summary>
    /// Builds a new dictionary on each access, pairing each cubemap face with its inspector
    /// texture.
    /// </summary>
    public Dictionary<CubemapFace, Texture2D> specularSkyboxFaces
    {
        get
        {
            var result = new Dictionary<CubemapFace, Texture2D>();
            result[CubemapFace.PositiveX] = specularSkyboxPositiveX;
            result[CubemapFace.PositiveY] = specularSkyboxPositiveY;
            result[CubemapFace.PositiveZ] = specularSkyboxPositiveZ;
            result[CubemapFace.NegativeX] = specularSkyboxNegativeX;
            result[CubemapFace.NegativeY] = specularSkyboxNegativeY;
            result[CubemapFace.NegativeZ] = specularSkyboxNegativeZ;
            return result;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!m_initialized && ActiveLocation.Get != null && ActiveLocation.Get.locationBehaviour != null && ActiveLocation.Get.locationBehaviour.environmentalCubeMap != null)
        {
            m_initialized = true;
            // Renderer.material gives this renderer its own material instance, so other users of
            // the shared material are unaffected.
            var material = GetComponent<Renderer>().material;
            material.SetTexture("_Cube", ActiveLocation.Get.locationBehaviour.environmentalCubeMap);
            m_specularCubeMap = TextureUtils.buildCubeMap(specularSkyboxFaces, specularSkyboxFlip, 128);
            material.SetTexture("_SpecularCubeMap", m_specularCubeMap);
        }
    }
}
