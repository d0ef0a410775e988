/*
 * Turns a UI Image into a progress bar by drawing it with a shader that cuts the image at the
 * progress value. setup finds the Image, creates a temporary material when none is assigned, and
 * derives the texture U range from the sprite's left and right borders. Update reruns setup while
 * the image or material is missing, and sends each value to the material only when it changes.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
[ExecuteInEditMode]
public class ImageProgress : MonoBehaviour
{
	public Material progressBarMaterial;

	private Image m_image;

	private float m_lastProgress = -1;
	[Range(0.0f, 1.0f)]
	public float progress;

	public bool overParticles = false;

	private float m_lastTextureUBegin = -1;
	[Range(0.0f, 1.0f)]
	public float textureUBegin = -1;

	private float m_lastTextureUEnd = -1;
	[Range(0.0f, 1.0f)]
	public float textureUEnd = -1;

	// Use this for initialization
	void Start()
	{
		setup();
	}

	private void setup()
	{
		m_image = GetComponent<Image>();
		if(m_image == null)
		{
			Log.Warning("Missing component Image on GameObject with ImageProgress");
			return;
		}

		// overParticles selects the shader variant; setup stops with a warning if the Image or the
		// shader is missing.
		Shader shader = Shader.Find(overParticles ? "Lets Hunt/UI/Partial Over Particles" : "Lets Hunt/UI/Partial");
		if(shader == null)
		{
			Log.Warning("Missing shader Lets Hunt/UI/Partial");
			return;
		}

		if (progressBarMaterial == null)
		{
			progressBarMaterial = new Material(shader);
			progressBarMaterial.name = "Temporary material for ImageProgress on " + gameObject.name;
			m_image.material = progressBarMaterial;
		}

		if (textureUBegin == -1 && m_image.sprite != null)
		{
			// A 200 px wide sprite with a 20 px left border and a 30 px right border gives a begin
			// of 0.1 and an end of 1 - 30/200 = 0.85.
			textureUBegin = m_image.sprite.border.x / m_image.sprite.rect.size.x;
			m_lastTextureUBegin = textureUBegin;
		}
		if (textureUEnd == -1 && m_image.sprite != null)
		{
			textureUEnd = 1 - m_image.sprite.border.z / m_image.sprite.rect.size.x;
			m_lastTextureUEnd = textureUEnd;
		}

		progressBarMaterial.SetFloat("_TextureUBegin", m_lastTextureUBegin);
		progressBarMaterial.SetFloat("_TextureUEnd", m_lastTextureUEnd);
		progressBarMaterial.SetFloat("_Cut", m_lastProgress);
		// Marking the material dirty makes the Image rebuild with the new material values.
		m_image.SetMaterialDirty();
		// Reset so that the next Update always resends progress to the material.
		m_lastProgress = -1;
	}

	// Update is called once per frame
	public void Update()
	{
		if (m_image == null || progressBarMaterial == null)
		{
			setup();
		}

		if(m_lastTextureUBegin != textureUBegin)
		{
			m_lastTextureUBegin = textureUBegin;
			progressBarMaterial.SetFloat("_TextureUBegin", textureUBegin);
			m_image.SetMaterialDirty();
		}

		if(m_lastTextureUEnd != textureUEnd)
		{
			m_lastTextureUEnd = textureUEnd;
			progressBarMaterial.SetFloat("_TextureUEnd", textureUEnd);
			m_image.SetMaterialDirty();
		}

		if(m_lastProgress != progress)
		{
			m_lastProgress = progress;
			progressBarMaterial.SetFloat("_Cut", m_lastProgress);
			m_image.SetMaterialDirty();
		}
	}
}
