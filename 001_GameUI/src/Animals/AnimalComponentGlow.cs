/*
 * Gives an animal a coloured outline. It swaps the shader of the first material that uses Lets
 * Hunt/Animal for the Lets Hunt/Animal Outline shader. The swap happens once, in the constructor,
 * and only when the owner has a glow colour. After that, update resets the outline width every
 * frame from the current field of view.
 */
using UnityEngine;
using Model;
using Animals;

namespace Animals
{
	public class AnimalComponentGlow : AnimalComponent
	{
		Shader m_standardShader;
		Material m_glowMaterial;
		bool m_noticing = false;

		float m_outlineWidth10;
		float m_outlineWidth60;
        Shader m_outlineShader;

		public AnimalComponentGlow (AnimalBehaviour an_owner) : base (an_owner)
		{			
			m_outlineWidth10 = an_owner.settings.getFloat ("animalOutlineWidth10");
			m_outlineWidth60 = an_owner.settings.getFloat ("animalOutlineWidth60");

			m_outlineShader = Shader.Find ("Lets Hunt/Animal Outline");
			if (m_outlineShader == null)
				Log.Warning("Cannot find shader Lets Hunt/Animal Outline");

			if (owner.glowColor != null)
				glowOn(owner.glowColor.Value);
		}

		float outlineWidth 
		{ 
			get 
			{ 
				// Maps the current field of view, taken between 10 and 60, onto the two widths
				// configured for those ends.
				return Utils.MapRange(FieldOfView.Get.Current, 10f, 60f, m_outlineWidth10, m_outlineWidth60); 
			} 
		}
		
		public bool noticing
		{
			get
			{
				return m_noticing;
			}
			set
			{
				if (m_noticing == value)
					return;
				
				m_noticing = value;
			}
		}
	
		void glowOn (Color glowColor)
		{
            // The search runs once. m_glowMaterial caches the swapped material and
            // m_standardShader keeps the replaced shader so it can be put back.
            if (m_glowMaterial == null)
			{
                m_standardShader = null;
                foreach (Material material in owner.Mesh.materials)
				{
                    if (material.shader.name == "Lets Hunt/Animal")
                    {
                        m_standardShader = material.shader;
                        m_glowMaterial = material;
                        material.shader = m_outlineShader;
                    }
                    // Stops at the first match, so at most one material gets the outline.
                    if (m_glowMaterial != null)
                        break;
				}
			}

			if (m_glowMaterial != null)
			{
				m_glowMaterial.SetColor ("_OutlineColor", glowColor);
				// Colour and width are set on the cached material, which now carries the outline
				// shader.
				m_glowMaterial.SetFloat ("_Outline", outlineWidth);
			}
			else
			{
				Log.Warning ("Shader Lets Hunt/Animal, to substitute with outline shader, not found on " + owner.name);
			}
		}

		void glowOff ()
		{
            foreach (Material material in owner.Mesh.materials)
            {
                // Matches by shader identity, so every material now using the outline shader gets
                // the saved standard shader back.
                if (material.shader == m_outlineShader)
                {
                    material.shader = m_standardShader;
                }
            }
		}

		public override void update ()
		{
			base.update ();
            // Nothing to refresh when no material was swapped, for example when there was no glow
            // colour or no matching shader.
            if (m_glowMaterial != null)
            {
    			m_glowMaterial.SetFloat ("_Outline", outlineWidth);
            }
		}
	}
}
