/*
 * Renders the camera into a shared render target, then blurs that image and composites it to the
 * screen through a second shader. Before each render the camera is pointed at the target, unless
 * there is no target or the camera already has one. After the render the image is shrunk to a
 * quarter size and blurred over several ping-pong passes. The blurred image, the unblurred source
 * and a mask texture then go to the selective shader. An animator gets a "start" trigger on enable
 * and an "end" trigger on disable.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Lets Hunt/Blur Selective")]
public class BlurEffectSelective : MonoBehaviour
{
    /// <summary>
    /// Clamped again in postEffects, because the range attribute only limits inspector edits.
    /// </summary>
    [Range(0.0f, 1.0f)]
	public float veinsAlpha;
	public Color veinsColor;
    public int iterations = 3;
    public float blurSpread = 0.6f;
    public float blurFactor = 1.0f;

    public Animator animator;

    // Material
    public Shader blurShader;
    public Shader selectiveShader;
    /// <summary>
    /// Static, so all instances share one material; OnDisable destroys it and the getter builds a
    /// new one on its next access.
    /// </summary>
    static Material m_blurMaterial = null;
    protected Material blurMaterial
    {
        get
        {
            if (m_blurMaterial == null)
            {
                m_blurMaterial = new Material(blurShader);
                m_blurMaterial.hideFlags = HideFlags.HideAndDontSave;
            }
            return m_blurMaterial;
        }
    }
    static Material m_selectiveMaterial = null;
    protected Material selectiveMaterial
    {
        get
        {
            if (m_selectiveMaterial == null)
            {
                m_selectiveMaterial = new Material(selectiveShader);
                m_selectiveMaterial.hideFlags = HideFlags.HideAndDontSave;
            }
            return m_selectiveMaterial;
        }
    }

    public Texture2D SelectiveBlurTex;

    #region Functions



    protected void OnEnable()
    {
        animator.SetTrigger("start");
    }

    protected void OnDisable()
    {
        animator.SetTrigger("end");

        if (m_blurMaterial)
        {
            DestroyImmediate(m_blurMaterial);
        }
        if (m_selectiveMaterial)
        {
            DestroyImmediate(m_selectiveMaterial);
        }
    }

    protected void Start()
    {
        // Switching the component off stops every callback below, so the effect is dropped when
        // the platform or shaders cannot run it.
        if (!SystemInfo.supportsImageEffects)
        {
            enabled = false;
            return;
        }

        if (!blurShader || !blurMaterial.shader.isSupported)
        {
            enabled = false;
            return;
        }

        if (!selectiveShader || !selectiveMaterial.shader.isSupported)
        {
            enabled = false;
            return;
        }
    }
    
    public void FourTapCone(RenderTexture source, RenderTexture dest, int iteration)
    {
        // The tap distance grows with each pass: with blurSpread 0.6, pass 0 uses 0.5 and pass 2
        // uses 1.7.
        float off = 0.5f + iteration * blurSpread;
        Graphics.BlitMultiTap(source, dest, blurMaterial,
                new Vector2(-off, -off),
                new Vector2(-off, off),
                new Vector2(off, off),
                new Vector2(off, -off)
            );
    }

    void DownSample4x(RenderTexture source, RenderTexture dest)
    {
        float off = 1.0f;
        // Four diagonal taps at a fixed distance of 1 average the source while writing into the
        // quarter-size buffer.
        Graphics.BlitMultiTap(source, dest, blurMaterial,
            new Vector2(-off, -off),
            new Vector2(-off, off),
            new Vector2(off, off),
            new Vector2(off, -off)
        );
    }

    bool dontApplyEffects;
    void OnPreRender()
    {
        RenderTexture renderTargetToProcess = Player.Get.equipmentBuffs.renderTarget;
        Camera camera = GetComponent<Camera>();

        // Kept in a field so that OnPostRender skips exactly the frames that OnPreRender did not
        // redirect.
        dontApplyEffects = renderTargetToProcess == null || camera.targetTexture != null;
        
        if (dontApplyEffects)
            return;

        camera.targetTexture = renderTargetToProcess;
    }
    
    void OnPostRender()
    {
        if (dontApplyEffects)
            return;

        RenderTexture renderTargetToProcess = Player.Get.equipmentBuffs.renderTarget;

        postEffects(renderTargetToProcess, null);

        // The target is cleared after each frame, so the next OnPreRender finds it null and
        // redirects the camera again.
        GetComponent<Camera>().targetTexture = null;
    }

    void postEffects(RenderTexture source, RenderTexture destination)
    {
        // Quarter-size temporaries: a 1920x1080 source gives 480x270 buffers.
        RenderTexture buffer  = RenderTexture.GetTemporary(source.width / 4, source.height / 4, 0);
        RenderTexture buffer2 = RenderTexture.GetTemporary(source.width / 4, source.height / 4, 0);

        DownSample4x(source, buffer);
        
        // Tracks which buffer holds the latest result. With 3 iterations: buffer→buffer2,
        // buffer2→buffer, buffer→buffer2, which ends false, so source2 is buffer2. With 0
        // iterations, source2 is the downsampled buffer.
        bool oddEven = true;
        for (int i = 0; i<iterations; ++i)
        {
            if (oddEven)
                FourTapCone(buffer, buffer2, i);
            else
                FourTapCone(buffer2, buffer, i);
            oddEven = !oddEven;
        }
        RenderTexture source2 = oddEven ? buffer : buffer2;

        selectiveMaterial.SetTexture("_SelectiveBlurTex", SelectiveBlurTex);
        // The blur material's _MainTex offset and scale are copied so the mask and original sample
        // in the same coordinates as the blurred image.
        selectiveMaterial.SetTextureOffset("_SelectiveBlurTex", blurMaterial.GetTextureOffset("_MainTex"));
        selectiveMaterial.SetTextureScale("_SelectiveBlurTex", blurMaterial.GetTextureScale("_MainTex"));
        selectiveMaterial.SetTexture("_OriginalTex", source);
        selectiveMaterial.SetTextureOffset("_OriginalTex", blurMaterial.GetTextureOffset("_MainTex"));
        selectiveMaterial.SetTextureScale("_OriginalTex", blurMaterial.GetTextureScale("_MainTex"));
        selectiveMaterial.SetFloat("_BlurFactor", blurFactor);
        selectiveMaterial.SetFloat("_VeinAlpha", Mathf.Clamp01(veinsAlpha));
		selectiveMaterial.SetColor("_VeinColor", veinsColor);
        
        // A null destination writes to the screen; the temporaries are released only after this
        // final use.
        Graphics.Blit(source2, destination, selectiveMaterial);
        
        RenderTexture.ReleaseTemporary(buffer);
        RenderTexture.ReleaseTemporary(buffer2);
    }

    #endregion
}
