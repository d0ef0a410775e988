/*
 * Gives an animal an X-ray view whose strength is the factor property. Organ renderers for heart,
 * lungs and brains are found by child name and shown only while the factor is above zero. Crossing
 * from zero snapshots the body materials' colours, and returning to zero restores them. Every
 * change blends body colours toward a flat tint and fades organ alpha in proportion. The
 * constructor registers the organs first, then takes the factor from the active location, or 0
 * when there is none.
 */
using Model;
using System.Collections.Generic;
using UnityEngine;

namespace Animals
{
	public class AnimalComponentXRay : AnimalComponent
	{
		public AnimalComponentXRay(AnimalBehaviour an_owner) : base(an_owner)
		{
			// Organs are registered while m_active is still false, so they start hidden; setting
			// factor afterwards shows them if the location factor is above zero.
			initializeOrgan("Heart coll", heartColor);
			initializeOrgan("Lungs coll", lungsColor);
			initializeOrgan("Brrains coll", brainsColor);
			factor = Locations.ActiveLocation.Get != null ? Locations.ActiveLocation.Get.xRayFactor.GetValueOrDefault() : 0;
		}

		private Color mainColor = new Color32(85, 145, 188, 159);
		private Color lungsColor = new Color32(45, 186, 206, 190);
		private Color heartColor = new Color32(0, 255, 149, 255);
		private Color brainsColor = new Color32(0, 255, 149, 255);

		private Dictionary<Renderer, Color> m_organsRenderersAndColors = new Dictionary<Renderer, Color>();

		/// <summary>
		/// Returns the name followed by ", " when the child or its renderer is not found, and an
		/// empty string once the organ is registered.
		/// </summary>
		private string initializeOrganAndLogMissing(string objectName, Color organColor)
		{
			var organ = owner.transform.FindInChildren(objectName);
			if (organ == null)
				return objectName + ", ";
			var organRenderer = organ.GetComponent<Renderer>();
			if (organRenderer == null)
				return objectName + ", ";
			m_organsRenderersAndColors.Add(organRenderer, organColor);
			organRenderer.enabled = m_active;
			organRenderer.material.color = organColor;
			return string.Empty;
		}

		private void initializeOrgan(string objectName, Color organColor)
		{
			var organ = owner.transform.FindInChildren(objectName);
			if (organ != null)
			{
				var organRenderer = organ.GetComponent<Renderer>();
				if (organRenderer != null)
				{
					m_organsRenderersAndColors.Add(organRenderer, organColor);
					organRenderer.enabled = m_active;
					organRenderer.material.color = organColor;
				}
			}
		}

		private void xRayColorsOn()
		{
			// A non-null snapshot means X-ray is already on, so colours are never captured twice.
			if (this.m_savedInfos != null)
				return;

			this.m_savedInfos = new Dictionary<Renderer, Color>();
			// A fading animal keeps an empty snapshot, so no body colours are changed or restored;
			// organ alpha is still driven.
			if (owner.dieFade != null && owner.dieFade.fadeStartTime != null)
			{
				//animal is fading away
				return;
			}

			Renderer[] renderers = owner.GetComponentsInChildren<Renderer>(true);
			foreach (Renderer r in renderers)
			{
				Material mat = r.material;
				// Organ and info-display shaders are left out of the snapshot so their colours are
				// not tinted.
				if (mat != null && mat.shader.name != "Shader Forge/organs" && mat.shader.name != "Lets Hunt/Animal Info Stars" && mat.shader.name != "Lets Hunt/Animal Info Progress") {
					this.m_savedInfos[r] = mat.color;
				}
			}
		}

		private void updateXRayColorsLerp()
		{
			foreach (KeyValuePair<Renderer, Color> info in this.m_savedInfos)
			{
				// With m_factor 0.5 each body colour lies halfway between its saved colour and
				// mainColor, and texture intensity drops to 0.5.
				info.Key.material.color = Color.Lerp(info.Value, mainColor, this.m_factor);
				info.Key.material.SetFloat("_MainTexIntensity", 1.0f - this.m_factor);
			}
			foreach (var keyVlueK in m_organsRenderersAndColors)
			{
				Color kcol = keyVlueK.Key.material.color;
				// Lungs alpha 190/255 is about 0.745, so at factor 0.5 it becomes about 0.373; the
				// clamp caps factors above 1 at full alpha.
				kcol.a = Mathf.Lerp(0, keyVlueK.Value.a, Mathf.Clamp(m_factor, 0, 1));
				keyVlueK.Key.material.color = kcol;
			}
		}

		private void xRayColorsOff()
		{
			if (this.m_savedInfos != null)
			{
				foreach (KeyValuePair<Renderer, Color> info in m_savedInfos)
				{
					// While fading, the current alpha is kept so restoring colours does not undo
					// the fade.
					if (owner.dieFade.fadeStartTime == null)
					{
						info.Key.material.color = info.Value;
					}
					else
					{
						info.Key.material.color = new Color(info.Value.r, info.Value.g, info.Value.b, info.Key.material.color.a);
					}
					info.Key.material.SetFloat("_MainTexIntensity", 1.0f);
				}
				foreach (var keyVlueK in m_organsRenderersAndColors)
				{
					keyVlueK.Key.material.color = keyVlueK.Value;
				}
				// Clearing the snapshot lets the next activation capture fresh colours and stops
				// further lerping.
				this.m_savedInfos = null;
			}
		}

		float m_factor;
		public float factor
		{
			get
			{
				return m_factor;
			}
			set
			{
				if (m_factor != value)
				{
					var wasActive = m_active;
					m_factor = value;
					// Any positive value counts as active; zero or negative turns X-ray off.
					m_active = m_factor > 0;

					foreach (var organRenderer in m_organsRenderersAndColors.Keys)
						organRenderer.enabled = m_active;

					if (!wasActive && m_active)
					{
						xRayColorsOn();
					}
					else if (wasActive && !m_active)
					{
						xRayColorsOff();
					}

					// Blending runs after on/off handling, so a switch-off (snapshot null) skips
					// it.
					if (m_savedInfos != null)
					{
						updateXRayColorsLerp();
					}
				}
			}
		}
		bool m_active;
		Dictionary<Renderer, Color> m_savedInfos;
	}
}
