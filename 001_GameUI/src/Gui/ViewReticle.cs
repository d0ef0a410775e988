/*
 * Draws a crosshair made of a straight and a diagonal image group, as one shared instance created
 * on first access through Get. The color and size setters only store the value and raise a dirty
 * flag, and update() applies the pending changes to the UI and clears the flags, so changes appear
 * only once update() is called. The reticle is visible only while both the playing flag and the
 * equip flag are true.
 */
namespace Gui
{
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.Events;
	using UnityEngine.UI;

	public class ViewConnectorReticle : ViewConnectorBase
	{
		public GameObject straight;
		public GameObject diagonal;
	}

	public class ViewReticle : ViewBase<ViewConnectorReticle>
	{
		/// <summary>
		/// Created on the first Get and kept for later calls.
		/// </summary>
		static private ViewReticle m_singleton;
		public static ViewReticle Get
		{
			get
			{
				if(m_singleton == null)
				{
					m_singleton = new ViewReticle();
				}
				return m_singleton;
			}
		}

		/// <summary>
		/// A set, so an image found under both the straight and the diagonal group is colored only
		/// once.
		/// </summary>
		HashSet<Image> m_imagesToColor;
		Color          m_color = new Color();
		bool           m_dirtyColor = false;
		
		float    m_screenSize = 10;
		bool     m_dirtyScreenSize = false;

		Vector2  m_screenPosition = new Vector2(0,0);
		bool     m_dirtyScreenPosition = false;

		bool m_visiblePlaying = false;
		bool m_visibleEquip = false;

		public ViewReticle() :
			base("GUI/Reticle", GuiUtils.SortLayer.MAIN)
		{
			m_imagesToColor = new HashSet<Image>();
			foreach(Image image in connector.straight.GetComponentsInChildren<Image>())
			{
				m_imagesToColor.Add(image);
			}
			foreach(Image image in connector.diagonal.GetComponentsInChildren<Image>())
			{
				m_imagesToColor.Add(image);
			}
		}

		public Color color
		{
			get
			{
				return m_color;
			}
			set
			{
				// Marks the color dirty even when the value is unchanged, so the next update()
				// always repaints every image.
				m_dirtyColor = true;
				m_color = value;
			}
		}

		public float screenSize
		{
			get
			{
				return m_screenSize;
			}
			set
			{
				// Size and position only become dirty when the value actually changes.
				if(m_screenSize != value)
				{
					m_screenSize = value;
					m_dirtyScreenSize = true;
				}
			}
		}

		public Vector2 screenPosition
		{
			get
			{
				return m_screenPosition;
			}
			set
			{
				if(m_screenPosition != value)
				{
					m_screenPosition = value;
					m_dirtyScreenPosition = true;
				}
			}
		}

		public bool visiblePlaying
		{
			get
			{
				return m_visiblePlaying;
			}
			set
			{
				if(m_visiblePlaying != value)
				{
					m_visiblePlaying = value;
					updateVisible();
				}
			}
		}

		public bool visibleEquip
		{
			get
			{
				return m_visibleEquip;
			}
			set
			{
				if(m_visibleEquip != value)
				{
					m_visibleEquip = value;
					updateVisible();
				}
			}
		}
		private void updateVisible()
		{
			// Both flags must be true; for example, leaving equip mode hides the reticle even
			// while playing.
			visible = m_visiblePlaying && m_visibleEquip;
		}

		public void update()
		{
			// Each pending change is applied once and its flag cleared, so calling update() every
			// frame costs nothing when nothing has changed.
			if(m_dirtyScreenSize)
			{
				m_dirtyScreenSize = false;
				(connector.straight.transform as RectTransform).SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, screenSize*5.0f);
				(connector.straight.transform as RectTransform).SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, screenSize*5.0f);
				(connector.diagonal.transform as RectTransform).SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, screenSize*5.0f);
				(connector.diagonal.transform as RectTransform).SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, screenSize*5.0f);
			}

			if(m_dirtyScreenPosition)
			{
				m_dirtyScreenPosition = false;
			}

			if(m_dirtyColor)
			{
				m_dirtyColor = false;
				foreach(Image image in m_imagesToColor)
				{
					image.color = m_color;
				}
			}
		}
	}
}
