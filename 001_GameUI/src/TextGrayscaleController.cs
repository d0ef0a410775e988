/*
 * Gives a UI Text its own grayscale-shader material and pushes the inspector's grayscale value to
 * it, in edit mode as well as play mode.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
[RequireComponent(typeof(Text))]
public class TextGrayscaleController : MonoBehaviour {

	[Range(0f, 1f)]
	public float grayscale;

	Text txt;
	Material material;
	/// <summary>
	/// Starts at -1, outside the 0 to 1 range, so the first Update always writes the value.
	/// </summary>
	float oldGrayscale = -1;

	// Use this for initialization
	void Start () {
		txt = GetComponent<Text>();
		if(txt != null)
		{
			material = new Material(Shader.Find("Lets Hunt/UI/Font Grayscale"));
			txt.material = material;
		}
	}

	// Update is called once per frame
	void Update () {
		if(material == null)
		{
			return;
		}

		if (oldGrayscale != grayscale)
		{
			oldGrayscale = grayscale;
			// Writes to materialForRendering, the material the Text actually draws with.
			txt.materialForRendering.SetFloat("_Grayscale", grayscale);
		}
	}
}
