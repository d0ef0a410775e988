/*
 * Controls the info bar above an animal: a top plane with a star, gender or crown texture, and a
 * bottom plane showing the life fraction. The constructor puts a shared prefab under the Animal
 * Info child, places it above the mesh bounds and loads both textures. show starts a two-second
 * window. In that window, while the field of view is not normal, the gendered texture and the
 * health bar appear. update hides the bar in bullet time or after death, then refreshes
 * visibility, texture and life progress each frame, also outside game time.
 */
using UnityEngine;
using Model;
using System;

namespace Animals
{
	public class AnimalComponentInfoBar : AnimalComponent
	{
		const float AnimalInfoDuration = 2f;

		GameObject m_infoGo;
		GameObject m_infoBottomGo;
		GameObject m_infoTopGo;
		
		Renderer m_infoBottomRenderer;
		Renderer m_infoTopRenderer;
		
		Texture2D m_currentTexture;
		Texture2D m_textureWithoutGender;
		Texture2D m_textureWithGender;
		
		static GameObject m_animalInfoPrefab;

		Renderer m_ownerRenderer;

		float? m_startTime;

		public AnimalComponentInfoBar (AnimalBehaviour an_owner) : base (an_owner)
		{
			// A missing child is rethrown with the animal's name so the faulty animal can be
			// found.
			try
			{
				m_ownerRenderer = owner.Mesh;
				m_infoGo = owner.gameObject.FindInChildrenCheck("Animal Info");
	
				GameObject animalInfo = GameObject.Instantiate (animalInfoPrefab);
				animalInfo.transform.parent = m_infoGo.transform;
				animalInfo.transform.clear ();

				// The parent of Animal Info is moved to the animal's origin before the bar height
				// is set relative to it.
				m_infoGo.transform.parent.localPosition = new Vector3 (0, 0, 0);
				updateInfoBarPosition();
				
				m_infoBottomGo = animalInfo.FindInChildrenCheck("animal_info_plane_bottom");
				m_infoBottomRenderer = m_infoBottomGo.GetComponent<Renderer>();
				
				m_infoTopGo = animalInfo.FindInChildrenCheck("animal_info_plane_top");
				m_infoTopRenderer = m_infoTopGo.GetComponent<Renderer>();
			}
			catch(GameObjectMissingException e)
			{
				throw new GameObjectMissingException("Missing animal info child in animal " + owner.Animal.Name, e);
			}
			
			prepareGenderAndStarTextures(owner.Animal);
			
			// show has not run yet, so m_startTime is null and this picks the texture without
			// gender.
			m_currentTexture = animalInfoActive() ? m_textureWithGender : m_textureWithoutGender;
			m_infoTopRenderer.material.SetTexture ("_MainTex", m_currentTexture);
		}
		
		public GameObject infoGameObject
		{
			get
			{
				return m_infoGo;
			}
		}
		
		static GameObject animalInfoPrefab
		{
			get
			{
				if (m_animalInfoPrefab == null)
				{					
					m_animalInfoPrefab = Utils.ResourcesLoad<GameObject> ("Materials/Animals_info/animal_info_prefab");
				}
				return m_animalInfoPrefab;
			}
		}

		void prepareGenderAndStarTextures (Animal animal)
		{
			// Bosses use the crown texture in both slots, so the gender window changes nothing for
			// them.
			if (animal.isBoss) {
				m_textureWithoutGender = ResourceTexturesManager.instance.get ("Materials/Animals_info/lifebar_crown").m_texture;
				m_textureWithGender = ResourceTexturesManager.instance.get ("Materials/Animals_info/lifebar_crown").m_texture;
			} else {
				m_textureWithoutGender = ResourceTexturesManager.instance.get ("Materials/Animals_info/lifebar_star" + owner.Animal.Stars).m_texture;
				// Names are built from star count and lower-case gender. For example, 3 stars and
				// FEMALE give lifebar_star3_female.
				m_textureWithGender = ResourceTexturesManager.instance.get ("Materials/Animals_info/lifebar_star" + owner.Animal.Stars + "_" + owner.Animal.Gender.ToString ().ToLower ()).m_texture;
			}
		}

		public void show()
		{
			m_startTime = Time.time;
		}

		public override void update ()
		{
			base.update ();

			// The bar is hidden during bullet time and once the animal is dead.
			infoGameObject.SetActive(!BulletTimeRun.Get.started && owner.Alive);
			updateInfoBarTextures();
		}

		void updateInfoBarTextures()
		{
			bool starsVisible = areStarsVisible() && Model.FieldOfView.Get.isNormal();
			bool healthBarVisible = isHealthBarVisible();
			
			// The texture is chosen again only when a visibility flag differs from the bottom
			// plane's current active state.
			if (starsVisible != m_infoBottomGo.activeSelf || healthBarVisible != m_infoBottomGo.activeSelf)
			{
				m_currentTexture = animalInfoActive() ? m_textureWithGender : m_textureWithoutGender;
				m_infoTopRenderer.material.SetTexture ("_MainTex", m_currentTexture);
			}

			// The top plane uses areStarsVisible alone, without the normal field-of-view check
			// used for starsVisible above.
			m_infoTopGo.SetActive (areStarsVisible());
			m_infoBottomGo.SetActive (healthBarVisible);
			
			// Life fraction clamped to 0 to 1 for the bottom material's blend. For example, 30 of
			// 120 gives 0.25.
			float progressToDisplay = Mathf.Clamp01 (owner.Life / owner.MaxLife);
			var material = m_infoBottomRenderer.material;
			material.SetFloat ("_BlendProgress", progressToDisplay);
		}

		void updateInfoBarPosition()
		{
			float offsetInPercentFromTop = ModelSettings.get.getFloat("animalInfoAbovePercent", 45f);
			// The setting counts percent above the top of the mesh. The default 45 therefore gives
			// 145 percent of the bounds height above the pivot.
			float heightOffset = m_ownerRenderer.bounds.size.y * (0.01f * (100f + offsetInPercentFromTop));

			// Bounds are in world units but the offset is local, so it is divided by the Y scale.
			// For example, height 2 gives 2.9 in the world, and a scale of 2 gives 1.45 local.
			float infoOffset = heightOffset / owner.transform.localScale.y;
			m_infoGo.transform.localPosition = new Vector3 (0, infoOffset, 0);
		}
		
		bool animalInfoActive()
		{
			// True for two seconds after show, and only while the field of view is not normal.
			return m_startTime != null && m_startTime.Value + AnimalInfoDuration > Time.time && !Model.FieldOfView.Get.isNormal();
		}

		public bool areStarsVisible()
		{
			// Animals with stars always show them. Zero-star animals show the plane only while
			// bleeding or inside the info window.
			return (owner.Animal.Stars == 0 && (owner.Bleeding || animalInfoActive())) || (owner.Animal.Stars != 0);
		}

		public bool isHealthBarVisible()
		{
			return owner.Bleeding || animalInfoActive();
		}

		public override bool updateOnlyDuringGame()
		{
			// Keeps the bar updating outside game time as well.
			return false;
		}
	}
}
