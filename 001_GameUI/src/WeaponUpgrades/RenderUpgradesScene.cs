/*
 * Builds the separate 3D scene used for weapon upgrades. It instantiates a prefab, moves it to the
 * weapon-upgrade layer, and looks up its properties component, background planes and camera,
 * logging a warning for each that is absent. In game, the main game cameras are disabled while the
 * scene exists and are re-enabled in dispose. Background textures are requested asynchronously
 * from TexturesManager, and the pending request is remembered so dispose can cancel it. Subclasses
 * override update, dispose, freeze and unfreeze, and reach the camera and properties through
 * protected accessors.
 */
using UnityEngine;

namespace WeaponUpgrades
{
	public class RenderUpgradesScene
	{
		private int m_width;

		private int m_height;

		private GameObject m_bg;

		private GameObject m_bg2;

		private GameObject m_bgBlack;

		private Vector3 m_bgInitialScale;

		private bool m_inGame;

		private WeaponUpgradeSceneProperties m_properties;

		/// <summary>
		/// Decides whether setGreyscalePercentage passes its percentage to the shader or always
		/// passes 1.
		/// </summary>
		public bool toGrayScale = false;

		private PathInAssetBundle m_requestedBGImagePath;

		private GameObject m_scene;

		private Camera m_camera;

		private Vector3 m_initialCameraPosition;

		private Quaternion m_initialCameraRotation;

		protected WeaponUpgradeSceneProperties properties
		{
			get
			{
				return m_properties;
			}
		}

		public RenderUpgradesScene(bool inGame)
		{
			m_width = Screen.width;
			m_height = Screen.height;
			m_inGame = inGame;
			if (m_inGame)
			{
				StartGame.Get.camerasEnabled = false;
			}
			m_scene = Object.Instantiate(Utils.ResourcesLoad<GameObject>("GUI/GunShop/Weapon3Dbg/prefab", false));
			PhysicsUtils.recursivelySetLayer(string.Empty, m_scene, PhysicsUtils.layerWeaponUpgrade);
			m_properties = m_scene.GetComponentInChildren<WeaponUpgradeSceneProperties>();
			if (m_properties == null)
			{
				Log.Warning("No WeaponUpgradeSceneProperties script on scene");
			}
			m_bg = Extensions.FindInChildren(m_scene, "BG", false);
			m_bg2 = Extensions.FindInChildren(m_scene, "BG2", false);
			m_bgBlack = Extensions.FindInChildren(m_scene, "BG_black", false);
			if (m_bg == null)
			{
				Log.Warning("Missing BG (background plane) object on scene");
			}
			else
			{
				m_bgInitialScale = m_bg.transform.localScale;
			}
			m_camera = m_scene.GetComponentInChildren<Camera>();
			if (m_camera == null)
			{
				Log.Warning("Missing camera in WeaponUpgrades scene");
				// Without a camera the constructor stops here, leaving the initial camera pose at
				// default values and the depth unset.
				return;
			}
			m_initialCameraPosition = m_camera.gameObject.transform.position;
			m_initialCameraRotation = m_camera.gameObject.transform.rotation;
			// Unity renders cameras with lower depth first, so this camera draws before any with a
			// higher depth.
			m_camera.depth = -20f;
		}

		public void setCameraRect(float x, float y, float width, float height)
		{
			if (m_camera != null)
			{
				m_camera.rect = new Rect(x, y, width, height);
			}
		}

		public void setBackgroundImage(PathInAssetBundle pathToImage, bool toGrayScale)
		{
			// An empty asset path is ignored, leaving both the grayscale flag and any pending
			// request unchanged.
			if (!string.IsNullOrEmpty(pathToImage.m_asset))
			{
				this.toGrayScale = toGrayScale;
				m_requestedBGImagePath = pathToImage;
				TexturesManager.Get.addTextureRequest(m_requestedBGImagePath, onBackgroundImageDownload);
			}
		}

		public void setGreyscalePercentage(float percentage)
		{
			if (m_bg == null)
			{
				m_bg = Extensions.FindInChildren(m_scene, "BG", false);
			}
			if (m_bg2 == null)
			{
				m_bg2 = Extensions.FindInChildren(m_scene, "BG2", false);
			}
			// For example, with toGrayScale false, a percentage of 0.3 still writes 1.
			float value = (toGrayScale ? percentage : 1f);
			if (m_bg != null)
			{
				m_bg.GetComponent<Renderer>().material.SetFloat("_Percentage", value);
			}
			if (m_bg2 != null)
			{
				m_bg2.GetComponent<Renderer>().material.SetFloat("_Percentage", value);
			}
		}

		/// <summary>
		/// The pending path is cleared only when BG exists and receives the texture. Otherwise the
		/// request stays recorded for dispose to remove.
		/// </summary>
		private void onBackgroundImageDownload(Texture2D texture)
		{
			if (m_bg == null)
			{
				m_bg = Extensions.FindInChildren(m_scene, "BG", false);
			}
			if (!(m_bg == null))
			{
				m_bg.GetComponent<Renderer>().material.SetTexture("_MainTex", texture);
				m_requestedBGImagePath = null;
			}
		}

		public void bgGreyScale(bool set)
		{
			toGrayScale = set;
		}

		/// <summary>
		/// No null checks here, so all three background objects must have been found. The black
		/// plane always takes the opposite state.
		/// </summary>
		public void showBG(bool show)
		{
			m_bg.SetActive(show);
			m_bg2.SetActive(show);
			m_bgBlack.SetActive(!show);
		}

		public virtual void update()
		{
		}

		public virtual void dispose()
		{
			// The texture callback is cancelled before the scene is destroyed, so it cannot reach
			// destroyed objects.
			if (m_requestedBGImagePath != null)
			{
				TexturesManager.Get.removeTextureRequest(m_requestedBGImagePath, onBackgroundImageDownload);
				m_requestedBGImagePath = null;
			}
			Object.Destroy(m_scene);
			m_scene = null;
			m_camera = null;
			if (m_inGame)
			{
				StartGame.Get.camerasEnabled = true;
			}
		}

		/// <summary>
		/// Deactivating the scene root also turns off its camera.
		/// </summary>
		public virtual void freeze()
		{
			m_scene.SetActive(false);
		}

		public virtual void unfreeze()
		{
			m_scene.SetActive(true);
		}

		protected Camera camera
		{
			get
			{
				return m_camera;
			}
		}

		protected Vector3 initialCameraPosition
		{
			get
			{
				return m_initialCameraPosition;
			}
		}

		protected Quaternion initialCameraRotation
		{
			get
			{
				return m_initialCameraRotation;
			}
		}
	}
}
