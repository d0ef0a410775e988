/*
 * A debug overlay that draws a set of 2D points as marker icons inside a framed circle, with a
 * text label, pinned near the top-right of the desktop. The single instance is created lazily by
 * Get, and the constructor adds it to the desktop. Each property setter stores its value, raises
 * its own dirty flag and calls invalidateProperties. commitProperties later uses those flags to
 * rebuild the markers or update the label. A change to the viewed area's size or centre also
 * forces the markers to be rebuilt, because every marker offset depends on both.
 */
using System.Collections.Generic;
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_DebugReticle : UGUI_RelativeLayout
	{
		/// <summary>
		/// Holds the one instance; it is set on the first read of Get and reused after that.
		/// </summary>
		static UGUI_DebugReticle m_singleton;
		public static UGUI_DebugReticle Get
		{
			get
			{
				if (m_singleton == null)
				{
					m_singleton = new UGUI_DebugReticle();
				}
				return m_singleton;
			}
		}

		float m_screenSize = 10f;
		public float screenSize 
		{
			get { return m_screenSize; }
			set 
			{
				// Setting the current value again raises no dirty flag and starts no marker
				// rebuild.
				if (m_screenSize != value)
				{
					m_screenSize = value;
					m_dirtyScreenSize = true;
					invalidateProperties();
				}
			}
		}
		bool m_dirtyScreenSize = false;

        Vector2 m_screenPosition = new Vector2(0, 0);
		public Vector2 screenPosition 
		{
			get { return m_screenPosition; }
			set 
			{
				if (m_screenPosition != value)
				{
					m_screenPosition = value;
					m_dirtyScreenPosition = true;
					invalidateProperties();
				}
			}
		}
		bool m_dirtyScreenPosition = false;

		List<Vector2> m_points = new List<Vector2>();
		/// <summary>
		/// The setter copies the given elements into the list the reticle owns. The getter returns
		/// that same live list, so editing it directly sets no dirty flag and redraws nothing. A
		/// null value makes AddRange throw.
		/// </summary>
		public List<Vector2> points 
		{
			get { return m_points; }
			set 
			{
				m_points.Clear();
				m_points.AddRange(value);
				m_dirtyPoints = true;
				invalidateProperties();
			}
		}
		bool m_dirtyPoints = false;

		string m_description = string.Empty;
		public string description 
		{
			get { return m_description; }
			// This setter has no equality check, so it marks the label dirty every time it is
			// assigned.
			set 
			{
				m_description = value;
				m_dirtyDescription = true;
				invalidateProperties();
			}
		}
		bool m_dirtyDescription = false;
		UGUI_Label m_labelDescription;

		UGUI_DebugReticle ( )
		{
			width = 100f;
			height = 100f;

			zet_order = 1000;
			visible = true;
			// The constructor attaches the instance to the desktop, which is why it is private and
			// only Get creates it.
			UGUI_Manager.layout_manager.getDesktop().addChild(this);
			UGUI_Manager.layout_manager.getDesktop().addRule(this, new RuleDescription() { 
				h_rule = EPositioning.eRight, h_param = -10f, v_rule = EPositioning.eTop, v_param = 50f
			});
		}

		public override void createChildren ()
		{
			base.createChildren();
			
			addDisplayElement(new UGUI_DisplayElementResizableBitmap() { 
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/debug_shot_circle"),
				m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.ePercentage
			}, false);

			m_labelDescription = new UGUI_Label() { 
				text = m_description, width_mode = ESizeMode.eWrap, height_mode = ESizeMode.eWrap			
			};
			addChild(m_labelDescription);
			addRule(m_labelDescription, new RuleDescription() { 
				h_rule = EPositioning.eCenter, h_param = 0f, v_rule = EPositioning.eTop, v_param = 0f			
			});
		}

		public override void commitProperties ()
		{
			base.commitProperties();

			// A size or position change only sets m_dirtyPoints, so one rebuild below covers all
			// three causes.
			if (m_dirtyScreenSize)
			{
				m_dirtyScreenSize = false;
				m_dirtyPoints = true;
			}
			if (m_dirtyScreenPosition)
			{
				m_dirtyScreenPosition = false;
				m_dirtyPoints = true;
			}
			if (m_dirtyPoints)
			{
				m_dirtyPoints = false;

				// clearChildren also removes the description label, so the label is added back
				// with its original rule before the new markers are added.
				clearChildren();
				addChild(m_labelDescription);
				addRule(m_labelDescription, new RuleDescription() { 
					h_rule = EPositioning.eCenter, h_param = 0f, v_rule = EPositioning.eTop, v_param = 0f			
				});
				for ( int i = 0; i < points.Count; i++ )
				{
					UGUI_Icon target = new UGUI_Icon() { 
						icon_data = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common/notification_small_close"),
						width_mode = ESizeMode.eWrap, height_mode = ESizeMode.eWrap, mode = UGUI_Icon.EMode.eOriginal
					};

					// The first point in the list is tinted red to mark it out from the rest.
					if (i == 0)
					{
						target.color = new Color(1f,0f,0f,1f);
					}

					// The Y difference is flipped so that a larger point Y moves the marker the
					// other way from X. With screenSize 10, screenPosition (0,0) and a point at
					// (2,3), new_point is (2,-3), which gives h_param 20 and v_param -30 as
					// percent offsets from the centre.
					Vector2 new_point = new Vector2(points[i].x - screenPosition.x, screenPosition.y - points[i].y);
					addChild(target);
					addRule(target, new RuleDescription() { 
						h_rule = EPositioning.ePercentCenter, h_param = 100f*new_point.x/m_screenSize,
						v_rule = EPositioning.ePercentCenter, v_param = 100f*new_point.y/m_screenSize			
					});
				}
			}
			if (m_dirtyDescription)
			{
				m_dirtyDescription = false;

				m_labelDescription.text = this.description;
			}
		}
	}
}
