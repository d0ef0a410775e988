/*
 * Applies colour curves to the camera image through a 256-texel lookup texture, which the material
 * samples as _RgbTex. Each channel blends its normal and depth curve at a fixed weight of 0.5,
 * clamped to 0..1. Rows 0, 1 and 2 of the texture hold red, green and blue. The ramp is built on
 * the first rendered frame and whenever UpdateParameters or UpdateTextures is called.
 * ProcessTexture runs the same curves on the CPU over a texture's pixels.
 */
using UnityEngine;

[AddComponentMenu("Image Effects/Lets Hunt/Optimized Color Correction Curves (Simple)")]
[ExecuteInEditMode]
public class LHColorCorrectionCurvesSimple : UnityStandardAssets.ImageEffects.PostEffectsBase
{
    public AnimationCurve redChannel;
    public AnimationCurve greenChannel;
    public AnimationCurve blueChannel;
    public AnimationCurve depthRedChannel;
    public AnimationCurve depthGreenChannel;
    public AnimationCurve depthBlueChannel;

    public Material material;

    /// <summary>
    /// Ramp width: texel i encodes input i/255, so i=0 maps 0 and i=255 maps 1.
    /// </summary>
    private const int rampSize = 256;

    private Texture2D rgbChannelTex;

    private bool updateTexturesOnStartup = true;

    public override bool CheckResources()
    {
        CheckSupport(false);
        
        if (!rgbChannelTex) {
            // 256x4 ARGB32 with no mipmaps in linear space; rows 0 to 2 are written by
            // UpdateParameters.
            rgbChannelTex = new Texture2D(rampSize, 4, TextureFormat.ARGB32, false, true);
        }
        // DontSave keeps the generated texture out of saved scenes; clamping stops samples at 0
        // and 1 from wrapping to the other end.
        rgbChannelTex.hideFlags = HideFlags.DontSave;
        rgbChannelTex.wrapMode = TextureWrapMode.Clamp;

        if (!isSupported) {
            ReportAutoDisable();
        }

        return isSupported;
    }

    /// <summary>
    /// Example: c.r = 0.5, redChannel(0.5) = 0.4, depthRedChannel(0.5) = 0.6 and fakeDepth 0.5 give
    /// red 0.5; alpha passes through unchanged.
    /// </summary>
    Color evaluate(Color c, float fakeDepth = 0.5f)
    {
        return new Color(
            Mathf.Clamp(Mathf.Lerp(this.redChannel.Evaluate(c.r), this.depthRedChannel.Evaluate(c.r), fakeDepth), 0, 1),
            Mathf.Clamp(Mathf.Lerp(this.greenChannel.Evaluate(c.g), this.depthGreenChannel.Evaluate(c.g), fakeDepth), 0, 1),
            Mathf.Clamp(Mathf.Lerp(this.blueChannel.Evaluate(c.b), this.depthBlueChannel.Evaluate(c.b), fakeDepth), 0, 1),
            c.a);
    }

    public void UpdateParameters() {
        // Without all three main curves the ramp keeps its previous pixels.
        if (this.redChannel != null && this.greenChannel != null && this.blueChannel != null)
        {
            for (int i = 0; i < rampSize; i++) {
                float v = i / (float)(rampSize-1);
                Color c = evaluate(new Color(v, v, v));
                this.rgbChannelTex.SetPixel(i, 0, new Color(c.r, c.r, c.r));
                this.rgbChannelTex.SetPixel(i, 1, new Color(c.g, c.g, c.g));
                this.rgbChannelTex.SetPixel(i, 2, new Color(c.b, c.b, c.b));
            }
            this.rgbChannelTex.Apply();
        }
    }

    public void UpdateTextures() {
        UpdateParameters();
    }

    public void ProcessTexture(Texture2D texture, float fakeDepth)
    {
        var pixels = texture.GetPixels();
        for (var i = 0; i < pixels.Length; ++i) {
            pixels[i] = evaluate(pixels[i], fakeDepth);
        }

        // SetPixels only changes the CPU copy; the caller has to call Apply for the GPU texture to
        // change.
        texture.SetPixels(pixels);
    }

    // Called by camera to apply image effect
    public void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // When unsupported, the image is copied through unchanged.
        if (!CheckResources()) {
            Graphics.Blit(source, destination);
            return;
        }

        // A one-time rebuild on the first render; curve edits after that need an explicit
        // UpdateParameters call.
        if (this.updateTexturesOnStartup) {
            UpdateParameters();
            this.updateTexturesOnStartup = false;
        }

        this.material.SetTexture("_RgbTex", rgbChannelTex);

        Graphics.Blit(source, destination, this.material);
    }
}
