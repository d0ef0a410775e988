/*
 * Builds a crosshair out of eight rotated bar icons and keeps one shared instance of it on the
 * desktop, created on first access to Get. The constructor attaches the instance to the desktop
 * with a left/top rule taken from m_screenPosition. createChildren then builds an inner layout
 * holding the bars, centered in this one. The size and position setters only raise dirty flags and
 * call invalidateProperties, and commitProperties applies the changes later. The crosshair is
 * visible only while both visiblePlaying and visibleEquip are true.
 */
using UnityEngine;
using SimpleGraphics;
using UGUI;

public class CrossHairGUI : UGUI_RelativeLayout
{
	private static CrossHairGUI m_singleton;

	private bool m_dirtyScreenSize;
	private bool m_dirtyScreenPosition;
	private UGUI_RelativeLayout m_layoutBars;
	private bool m_visiblePlaying;
	private bool m_visibleEquip;
	/// <summary>
	/// Side length of the inner bar layout; commitProperties copies it to both the width and the
	/// height of m_layoutBars.
	/// </summary>
	private float m_screenSize = 10;
	private Vector2 m_screenPosition = new Vector2(0, 0);

	private CrossHairGUI()
	{
		width = 0.5f;
		height = 0.5f;
		zet_order = 1000;
		visible = false;

		UGUI_Manager.layout_manager.getDesktop().addChild(this);
		UGUI_Manager.layout_manager.getDesktop().addRule(this, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft, h_param = m_screenPosition.x, v_rule = EPositioning.eTop, v_param = m_screenPosition.y});
	}

	public static CrossHairGUI Get
	{
		get
		{
			if (m_singleton == null)
				m_singleton = new CrossHairGUI();
			return m_singleton;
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
			// Writing the same value again does nothing, so no extra commit pass is queued.
			if (m_screenSize != value)
			{
				m_screenSize = value;
				m_dirtyScreenSize = true;
				invalidateProperties();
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
			if (m_screenPosition != value)
			{
				m_screenPosition = value;
				m_dirtyScreenPosition = true;
				invalidateProperties();
			}
		}
	}

	public override void createChildren()
	{
		base.createChildren();

		m_layoutBars = new UGUI_RelativeLayout()
		{
			width = screenSize,
			height = screenSize
		};
		addChild(m_layoutBars);

		UGUI_RelativeLayout temp = m_layoutBars;
		addRule(temp, new UGUI_RelativeLayout.RuleDescription()
		{
            h_rule = EPositioning.eCenter,
			h_param = 0,
			v_rule = EPositioning.eCenter,
			v_param = 0
		}
		);

		const int num_bars = 8;
		for (int i = 0; i < num_bars; i++)
		{
			// With 8 bars the step is 45 degrees, so i = 0, 1, 2 gives 0, 45 and 90.
			float angle = i * (360.0f / (num_bars));
			// Rotates the unit up vector about z; at 90 degrees (0, 1) becomes (-1, 0), and after
			// the scale below the offset is (-100, 0).
			Vector2 pos = Quaternion.AngleAxis(angle, new Vector3(0, 0, 1)) * new Vector2(0, 1.0f);
			pos.Normalize();
			pos *= 100;

			// Each bar icon is turned by the same angle as its offset, so it points along its own
			// direction from the center.
			UGUI_Icon t = new UGUI_Icon
			{
				icon_data = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/hud/reticle_bar"),
				width_mode = ESizeMode.eWrap,
				height_mode = ESizeMode.eWrap,
				rotation = angle
			};
			m_layoutBars.addChild(t);
			m_layoutBars.addRule(t, new UGUI_RelativeLayout.RuleDescription()
				{
                    h_rule = EPositioning.ePercentCenter,
					h_param = pos.x,
					v_rule = EPositioning.ePercentCenter,
					v_param = pos.y,
				}
			);
		}
	}

	public override void commitProperties()
	{
		base.commitProperties();

		// m_layoutBars is made in createChildren, so this depends on the children existing before
		// the first commit.
		if (m_dirtyScreenSize)
		{
			m_dirtyScreenSize = false;
			m_layoutBars.width = screenSize;
			m_layoutBars.height = screenSize;
		}
		if (m_dirtyScreenPosition)
		{
			m_dirtyScreenPosition = false;
			// Sends a fresh left/top rule for this component to the desktop so the new
			// screenPosition takes effect.
			UGUI_Manager.layout_manager.getDesktop().addRule(this, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft, h_param = m_screenPosition.x, v_rule = EPositioning.eTop, v_param = m_screenPosition.y});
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
			m_visiblePlaying = value;
			updateVisible();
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
			m_visibleEquip = value;
			updateVisible();
		}
	}

	void updateVisible()
	{
		// Recomputed on every write to either flag.
		visible = m_visiblePlaying && m_visibleEquip;
	}
}
