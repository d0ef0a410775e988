using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
	/// <summary>
	/// Icon that shows a throbber until the texture at its path has been downloaded.
	/// </summary>
	public class UGUI_DelayedIcon : UGUI_Icon
	{
		// This field prohibits garbage asset clearing until we need the texture
		private PathInAssetBundle m_querriedPath;
		// This flag is set up if we need to commit the path
		private bool m_dirtyPath;
		// Path to icon
		private PathInAssetBundle m_path = new PathInAssetBundle();

		// UI controller to display "waiting for icon" animation
		private UGUI_IconSheetAnimation m_iconWait;

		/// <summary>
		/// A relative layout is needed so the throbber can be centred by a rule in createChildren.
		/// </summary>
		public UGUI_DelayedIcon()
		{
			component_layout = new UGUI_ComponentLayoutRelative();
		}

		/// <summary>
		/// About to set path to the game icon
		/// </summary>
		/// <value>The path.</value>
		public PathInAssetBundle path
		{
			set
			{
				// An equal path is ignored, so a request is never re-issued for the same path.
				if (!m_path.Equals(value))
				{
					// The path is cloned so later changes to the caller's object do not bypass the
					// dirty check.
					m_path = value.DeepClone();
					m_dirtyPath = true;
					// Make UGUI commitProperties() call
					invalidateProperties();
				}
			} get
			{
				return m_path;
			}
		}

		public override void createChildren()
		{
			base.createChildren();

			// Create a sheet animation to display 'waiting for icon' animation
			// while the texture is being downloaded
			m_iconWait = new UGUI_IconSheetAnimation
			{
				width = 33,
				height = 33,
				mode = EMode.eExpand,
				visible = false,
				animationStart = Time.realtimeSinceStartup
			};
			m_iconWait.setFrames("GUI_Elements/common_new/throbber/throbber_", 1, 8, "00");
			addChild(m_iconWait);
			(component_layout as UGUI_ComponentLayoutRelative).addRule(this, m_iconWait,
				new UGUI_ComponentLayoutRelative.ChildRuleDescription
				{
					h_rule = EPositioning.eCenter,
					h_param = 0,
					v_rule = EPositioning.eCenter,
					v_param = 0
				});
		}

		/// <summary>
		/// Destroy component to avoid leaks
		/// </summary>
		public override void onDestroy()
		{
			// The request is dropped before base teardown so the callback cannot reach a destroyed
			// icon.
			removeTextureQuery();
			base.onDestroy();
		}

		/// <summary>
		/// Remove query for asset to let it be garbage cleared
		/// </summary>
		private void removeTextureQuery()
		{
			if (m_querriedPath != null)
			{
				// Removal must pass the same callback that was added, otherwise the request stays
				// registered.
				TexturesManager.Get.removeTextureRequest(m_querriedPath, new TexturesManager.OnAssetDownload(onTextureDownload));
				m_querriedPath = null;
			}
		}

		public override void commitProperties()
		{
			// If we have new path for the icon then perform querrying icon for that path
			if (m_dirtyPath)
			{
				m_dirtyPath = false;
				// Remove previous texture query
				removeTextureQuery();
				// Show waiting icon only when a request will be placed
				m_iconWait.visible = !string.IsNullOrEmpty(path.m_asset);
				// Restarting the clock begins the throbber at its first frame.
				m_iconWait.animationStart = Time.realtimeSinceStartup;
				// Create empty icon
				icon_data = new IconData();
				// If we have path
				if (!string.IsNullOrEmpty(path.m_asset))
				{
					// Place request. This lock asset in AssetsManager to prevent it from garbage clearing
					m_querriedPath = path;
					TexturesManager.Get.addTextureRequest(m_querriedPath, new TexturesManager.OnAssetDownload(onTextureDownload));
				}
			}
			base.commitProperties();
		}

		/// <summary>
		/// Loading game icon complete, update an icon UI component 
		/// </summary>
		/// <param name="texture">Loaded icon asset</param>
		private void onTextureDownload(Texture2D texture)
		{
			// Hide the throbber and show the whole texture through UVs 0,0,1,1.
			m_iconWait.visible = false;
			icon_data = new IconData
			{
				m_texture = texture,
				m_uv = new Rect(0, 0, 1, 1)
			};
		}
	}
}
