/*
 * Drives a grayscale image effect whose strength follows in, during and out curves. The render
 * path matches the selective blur: the camera is redirected to the shared render target before
 * rendering, and afterward the image is blitted to the screen through the base class material.
 * Setting factor also switches the component on or off.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Color Adjustments/Grayscale")]
public class Grayscale : UnityStandardAssets.ImageEffects.ImageEffectBase
{
    public AnimationCurve inCurve;
    public float inCurveDuration = 1f;
    public AnimationCurve duringCurve;
    public float duringCurveDuration = 1.0f;
    public AnimationCurve outCurve;
    public float outCurveDuration = 1.0f;
    
    private float m_factor;
    
    public float calculateFactorBasedOnTime(float timePassed, float duration)
    {
        // out time
        if (timePassed > duration - outCurveDuration)
        {
            return outCurve.Evaluate((timePassed - (duration - outCurveDuration)) / outCurveDuration);
        }

        // in time
        if (timePassed < inCurveDuration)
        {
            return inCurve.Evaluate(timePassed / inCurveDuration);
        }
        
        // during time
        return duringCurve.Evaluate(((timePassed - inCurveDuration) % duringCurveDuration) / duringCurveDuration);
    }

    public float factor
    {
        get
        {
            return m_factor;
        }
        set
        {
            m_factor = value;
            // Zero or below disables the component, which stops its render callbacks.
            enabled = (m_factor > .0f);
        }
    }
    
	bool dontApplyEffect;
    void OnPreRender()
    {
        Camera cam = GetComponent<Camera>();
        
        // Skips frames with no shared target, or where the camera already renders into a texture.
        dontApplyEffect = Player.Get.equipmentBuffs.renderTarget == null || cam.targetTexture != null;

        if (dontApplyEffect)
            return;

        cam.targetTexture = Player.Get.equipmentBuffs.renderTarget;
    }

    void postEffects(RenderTexture source, RenderTexture destination)
    {
        Graphics.Blit(source, destination, material);
    }

    void OnPostRender()
    {
        if (dontApplyEffect)
            return;

        RenderTexture renderTargetToProcess = Player.Get.equipmentBuffs.renderTarget;
        
        postEffects(renderTargetToProcess, null);
        
        GetComponent<Camera>().targetTexture = null;
    }
}
