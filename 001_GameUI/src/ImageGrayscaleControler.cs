/*
 * Gives a UI Image its own material built from a grayscale shader, and pushes the grayscale field
 * into that material whenever the value changes, in edit mode as well.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
[ExecuteInEditMode]
public class ImageGrayscaleControler : MonoBehaviour
{
	[Range(0.0f, 1.0f)]
	public float grayscale;

	Image image;
	Material material;
	/// <summary>
	/// Starts outside the 0..1 range so that the first Update always sends the value.
	/// </summary>
	float oldGrayscale = -1.0f;

	// Use this for initialization
	void Start()
	{
		image = GetComponent<Image>();
		if(image != null)
		{
			material = new Material(Shader.Find("Lets Hunt/UI/Grayscale"));
			image.material = material;
		}
	}

	[ContextMenu("ala ma kota")]
	void refreshMaterial()
	{
		// Rebuilds the material from the context menu.
		Start();
	}

	// Update is called once per frame
	void Update()
	{
		if(material == null)
		{
			return;
		}

		if(oldGrayscale != grayscale)
		{
			oldGrayscale = grayscale;
			// Sets the value on the material used for drawing, which differs from the assigned
			// material when material modifiers such as masks apply, and also on the assigned
			// material.
			image.materialForRendering.SetFloat("_Grayscale", grayscale);
			material.SetFloat("_Grayscale", grayscale);
		}
	}
}
