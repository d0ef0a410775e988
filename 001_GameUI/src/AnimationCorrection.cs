/*
 * Runs the camera image through a material as a full-screen gamma pass, and provides an on-screen
 * slider that drives it. The control component finds the effect on the equip camera, starts it
 * disabled at gamma 1, and enables it the first time the slider value changes. On quit it resets
 * the material's _Gamma to 1.
 */
using Animals;
using UnityEngine;

    [AddComponentMenu("Image Effects/Lets Hunt/Gamma Correction")]
    [ExecuteInEditMode]
    public class GammaCorrection : MonoBehaviour {

	public Material Material;

	// Called by camera to apply image effect
	protected void Start ()
	{
		// Without image-effect support the component disables itself, so Unity stops calling
		// OnRenderImage on it.
		if(!SystemInfo.supportsImageEffects)
		{
			enabled = false;
			return;
		}

	}

	public void OnRenderImage (RenderTexture source, RenderTexture destination)
	{
		Graphics.Blit(source,destination,Material);
	}
}

public class GammaCorrectionControl : MonoBehaviour {
    private GammaCorrection m_effect;
    private float m_gamma = 1.0f;

    void Start() {
        m_effect = StartGame.Get.EquipCamera.GetComponent<GammaCorrection>();
        m_effect.Material.SetFloat("_Gamma", m_gamma);
        m_effect.enabled = false;
    }

    void OnGUI() {
        GUI.Box(new Rect(0, 50, 600, 20), "Gamma correction (on top of Unity default gamma correction): " + m_effect.enabled + " " + m_gamma);
        float gamma = GUI.HorizontalSlider(new Rect(0, 70, 600, 20), m_gamma, 0.5f, 5.0f);
        // Only a changed value touches the material, so the effect stays off until the player
        // first moves the slider away from 1.
        if (m_gamma != gamma) {
            m_gamma = gamma;
            m_effect.Material.SetFloat("_Gamma", m_gamma);
            m_effect.enabled = true;
        }
    }

    public void OnApplicationQuit()
    {
        if (null != m_effect && null != m_effect.Material) {
            m_effect.Material.SetFloat("_Gamma", 1.0f);
        }
    }
}
