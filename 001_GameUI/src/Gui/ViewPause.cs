/*
 * Produces the blurred, greyed game snapshot shown behind pause-style screens, and the pause view
 * that shows it under a settings form. PauseTexture renders the scene cameras into a render
 * texture, runs blur passes and then a grayscale pass through two helper textures, and exposes the
 * result through texture. A static reference to the latest instance lets refreshIfVisible
 * re-render it. dispose destroys the materials and textures and clears that reference; after that,
 * texture points at a destroyed helper and must not be used.
 */
using ClientConnection;
using ClientConnection.EnumTypes;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

namespace Gui
{
	public class PauseTexture
	{
		/// <summary>
		/// Total number of blur blits before the grayscale pass; it must be at least 1, because the
		/// first blur runs outside the loop.
		/// </summary>
		const int BLUR_PASSES = 2;
		private static PauseTexture m_singleton;

		private RenderTexture m_helperRenderTex1;
		private RenderTexture m_helperRenderTex2;
		private Material m_materialBlur;
		private Material m_materialGrayscale;
		private RenderTexture m_renderTexture;
		private Texture m_texture;

		public PauseTexture()
		{
			m_materialGrayscale = new Material(Shader.Find("Lets Hunt/Camera/Pause Background"));
			m_materialBlur = new Material(Shader.Find("Lets Hunt/Camera/Pause Background Blur"));

			// Only one instance is expected at a time; a second one logs a warning and replaces
			// the static reference.
			if(m_singleton != null)
			{
				Log.Warning("You cannot have > 1 instance of PauseTexture created");
			}

			m_singleton = this;
		}

		public static void refreshIfVisible()
		{
			if(m_singleton != null)
			{
				m_singleton.refresh();
			}
		}

		/// <summary>
		/// Reuses the existing helper when its size matches and otherwise destroys and recreates
		/// it, so repeated refreshes at one size allocate nothing new.
		/// </summary>
		private void createHelperRenderTex(ref RenderTexture tex, int width, int height)
		{
			if (tex == null || tex.width != width || tex.height != height)
			{
				if (tex != null)
				{
					GameObject.Destroy(tex);
					tex = null;
				}

				tex = new RenderTexture(width, height, 0, RenderTextureFormat.ARGB32);
			}
		}

		/// <summary>
		/// Alternates between the two helpers so that no blit reads and writes the same texture.
		/// With BLUR_PASSES at 2: blur the start texture into helper 1, blur helper 1 into helper
		/// 2, then apply grayscale from helper 2 into helper 1, which is returned.
		/// </summary>
		private Texture applyImageEffects(Texture startTex)
		{
			createHelperRenderTex(ref m_helperRenderTex1, startTex.width, startTex.height);

			createHelperRenderTex(ref m_helperRenderTex2, startTex.width, startTex.height);

			Texture curr_tex = startTex;
			RenderTexture target_tex = m_helperRenderTex1;
			bool was_last_second = false;

			Graphics.Blit(curr_tex, target_tex, m_materialBlur);
			was_last_second = !was_last_second;
			Utils.Assert(was_last_second);

			for (int i = 0; i < BLUR_PASSES - 1; ++i)
			{
				curr_tex = target_tex;

				if (was_last_second)
				{
					target_tex = m_helperRenderTex2;
				}
				else
				{
					target_tex = m_helperRenderTex1;
				}

				Graphics.Blit(curr_tex, target_tex, m_materialBlur);

				was_last_second = !was_last_second;
			}

			curr_tex = target_tex;

			if(was_last_second)
			{
				target_tex = m_helperRenderTex2;
			}
			else
			{
				target_tex = m_helperRenderTex1;
			}

			Graphics.Blit(curr_tex, target_tex, m_materialGrayscale);

			return target_tex;

		}

		private void destroyGameTexture()
		{
			if (m_renderTexture != null)
			{
				GameObject.Destroy(m_renderTexture);
				m_renderTexture = null;
			}
		}

		private RenderTexture renderGameToTexture()
		{
			destroyGameTexture();

			// The size comes from the render resolution, not from Screen, and the camera aspect
			// below matches it; 1280x720 gives about 1.78.
			int width = ScreenResolutions.get.renderWidth;
			int height = ScreenResolutions.get.renderHeight;

			m_renderTexture = new RenderTexture(width, height, 24, RenderTextureFormat.ARGB32);
			m_renderTexture.name = "RenderTexture for PauseGUI";
			m_renderTexture.Create();
			List<Camera> cameras = new List<Camera>();

			Camera c = StartGame.Get.underAnimalsCamera.GetComponent<Camera>();
			// The under-animals camera is included only when active and renders first, so the main
			// camera draws over it.
			if(c.gameObject.activeSelf) cameras.Add(c);

			cameras.Add(StartGame.Get.MainCamera.GetComponent<Camera>());

			for (int i = 0; i < cameras.Count; ++i)
			{
				cameras[i].targetTexture = m_renderTexture;
				cameras[i].aspect = (float)width / height;
			}

			for (int i = 0; i < cameras.Count; ++i)
			{
				cameras[i].Render();
			}

			// The targets are cleared so the cameras draw to the screen again after the snapshot.
			for (int i = 0; i < cameras.Count; ++i)
			{
				cameras[i].targetTexture = null;
			}

			return m_renderTexture;
		}

		public Texture texture
		{
			get
			{
				return m_texture;
			}
		}

		public void refresh()
		{
			if (m_materialBlur != null)
			{
				// Sets a blur offset of 0.6 of a pixel in UV units; on a 1920-wide screen that is
				// 0.6 / 1920 = 0.0003125 horizontally.
				m_materialBlur.SetFloat("_BlurSizeX", 0.6f / Screen.width);
				m_materialBlur.SetFloat("_BlurSizeY", 0.6f / Screen.height);
			}

			// Without an awake active location nothing is rendered, and texture keeps its previous
			// value, which is null on the first call.
			if (Locations.ActiveLocation.Get != null && Locations.ActiveLocation.Get.isAwake)
			{
				RenderTexture gameTexture = renderGameToTexture();
				if (gameTexture != null)
				{
					m_texture = applyImageEffects(gameTexture);
				}
			}
		}

		public void dispose()
		{
			if (m_materialGrayscale != null)
			{
				GameObject.Destroy(m_materialGrayscale);
				m_materialGrayscale = null;
			}

			if (m_materialBlur != null)
			{
				GameObject.Destroy(m_materialBlur);
				m_materialBlur = null;
			}

			if (m_helperRenderTex1 != null)
			{
				GameObject.Destroy(m_helperRenderTex1);
			}

			if (m_helperRenderTex2 != null)
			{
				GameObject.Destroy(m_helperRenderTex2);
			}

			destroyGameTexture();

			m_singleton = null;
		}
	}

	/// <summary>
	/// Pause menu: the settings form over a blurred, greyed snapshot of the game, and a button
	/// back to the game.
	/// </summary>
	public class ViewPause : ViewBase<ViewConnectorPause>
	{
		private PauseTexture m_bgTexture;
		protected ViewSettingsForm m_settingsForm;

		public ViewPause() : base("GUI/Pause/Pause", GuiUtils.SortLayer.MAIN, null)
		{
			// The settings form wraps the instance injected by the connector's form prefab.
			m_settingsForm = new ViewSettingsForm(connector.form.injectedInstance);

			m_bgTexture = new PauseTexture();
			m_bgTexture.refresh();
			connector.background.texture = m_bgTexture.texture;
		}

		public void addBackToGameClickListener(UnityAction listener)
		{
			connector.button.onClick.AddListener(listener);
		}

		public override void dispose()
		{
			// Releases the snapshot before the base view is disposed.
			m_bgTexture.dispose();
			base.dispose();
		}
	}

	public class ViewConnectorPause:ViewConnectorBase
	{
		public Button button;
		public RawImage background;
		public Text title;
		public InjectPrefab form;
		public SimpleClickHandler debugLeft;
		public SimpleClickHandler debugRight;
	}
}
