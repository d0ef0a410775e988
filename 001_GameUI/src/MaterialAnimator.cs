/*
 * On wake, gives the sibling Image the material assigned in ImageMaterial.
 */
using UnityEngine;

public class MaterialAnimator : MonoBehaviour 
{
	public Material ImageMaterial;
	// Use this for initialization
	void Awake () 
	{
		UnityEngine.UI.Image img = GetComponent<UnityEngine.UI.Image>();

		ImageMaterial.shader = ImageMaterial.shader;
		img.material = ImageMaterial;
	}

}
