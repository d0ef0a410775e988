using UnityEngine;

[AddComponentMenu("Image Effects/Lets Hunt/Null Effect")]
[ExecuteInEditMode]
public class NullEffect : UnityStandardAssets.ImageEffects.ImageEffectBase
{	
	// Called by camera to apply image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination)
	{
		// Passes the source image through the material unchanged apart from what its shader does.
		material.mainTexture = source;
		Graphics.Blit(source, destination, material);
	}
}
