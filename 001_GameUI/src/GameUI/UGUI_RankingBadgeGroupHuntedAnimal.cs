/*
 * Builds a 277 by 29 group of four ranking badges, each a relative layout holding a full-size
 * background bitmap and a centred label flanked by two decor bitmaps. createChildren does all the
 * work: after the base call and the empty decorateMe, it builds each badge in one repeated pattern
 * of create, add as child, size, attach background and register a centre rule. All four badges
 * share the same size and rule, so they occupy the same rectangle, and nothing here chooses which
 * one shows. The public fields keep the layouts and labels reachable once createChildren has run.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
/// <summary>
/// Derives from UGUI_RelativeLayout so that addChild and addRule place the badge layouts relative
/// to this group.
/// </summary>
public class UGUI_RankingBadgeGroupHuntedAnimal : UGUI_RelativeLayout
{
	/// <summary>
	/// Badge containers, each 277 by 29 like the group itself; the constructor does not set them,
	/// so they stay null until createChildren assigns them.
	/// </summary>
	public UGUI_RelativeLayout m_layout_points_badge_best_ever;
	public UGUI_RelativeLayout m_layout_points_badge_best_personal_ever;
	public UGUI_RelativeLayout m_layout_points_badge_best_monthly;
	public UGUI_RelativeLayout m_layout_points_badge_best_personal_monthly;
	/// <summary>
	/// Labels nested inside the matching badge layouts, not added directly to this group; the two
	/// ever labels get localized text, the two monthly ones a literal key.
	/// </summary>
	public UGUI_Label m_label_points_badge_best_ever;
	public UGUI_Label m_label_points_badge_best_personal_ever;
	public UGUI_Label m_label_points_badge_best_monthly;
	public UGUI_Label m_label_points_badge_best_personal_monthly;
	
	/// <summary>
	/// Places the group at 10,10 and sizes it 277 by 29, the same size given to every badge layout
	/// and its background rectangle, so a centred badge exactly fills the group.
	/// </summary>
	public UGUI_RankingBadgeGroupHuntedAnimal()
	{
		x = 10;
		y = 10;
		this.width = 277;
		this.height = 29;
	}
	
	/// <summary>
	/// Builds the whole child tree once; nothing in this class removes or rebuilds the badges
	/// afterwards.
	/// </summary>
	public override void createChildren()
	{
		// Runs before anything is added here, so the base class's own setup happens ahead of these
		// children.
		base.createChildren();

		// decorateMe has an empty body, so this call adds nothing; any group-level decoration put
		// there would be added before the badges.
		decorateMe();

		// Best-ever badge: the layout is added to this group before its rule is registered, and
		// the rule is registered on this group, the layout that owns it.
		m_layout_points_badge_best_ever = new UGUI_RelativeLayout();
		addChild(m_layout_points_badge_best_ever);
		m_layout_points_badge_best_ever.m_name = "m_layout_points_badge_best_ever";
		m_layout_points_badge_best_ever.width = 277;
		m_layout_points_badge_best_ever.height = 29;
		// The background bitmap uses absolute positioning with a 277 by 29 rectangle at 0,0, so it
		// covers the whole badge layout.
		m_layout_points_badge_best_ever.addDisplayElement
		(
		new UGUI_DisplayElementBitmap()
		{
		m_state = string.Empty,
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_badge_best_ever"),
		m_rectangle = new Rect(0, 0, 277, 29),
		m_rule_h = UGUI_Component.EPositioning.eAbsolute,
		m_rule_v = UGUI_Component.EPositioning.eAbsolute,
		
		},
		false
		);
		// Centring with zero offsets in both directions; since the badge and the group are both
		// 277 by 29, the centred badge sits at 0,0 inside the group.
		addRule(
		m_layout_points_badge_best_ever,
		new UGUI_RelativeLayout.RuleDescription()
		{
		h_rule = UGUI_Component.EPositioning.eCenter,
		v_rule = UGUI_Component.EPositioning.eCenter,
		h_param = 0,
		v_param = 0
		}
		);

		// The label is a child of the badge layout, not of this group, so its rule below goes to
		// that layout's addRule rather than this group's.
		m_label_points_badge_best_ever = new UGUI_Label();
		m_layout_points_badge_best_ever.addChild(m_label_points_badge_best_ever);
		m_label_points_badge_best_ever.m_name = "m_label_points_badge_best_ever";
		// Both size modes wrap, so the label's size follows its text and padding instead of being
		// fixed; the text is centred within that box.
		m_label_points_badge_best_ever.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_points_badge_best_ever.height_mode = UGUI_Component.ESizeMode.eWrap;
		// Side padding of 20 exceeds the 15-pixel decor width, leaving room for the decor anchored
		// at each edge beside the text; the other badges keep the same relation, 30 for 24-wide
		// decor and 41 for 35-wide decor.
		m_label_points_badge_best_ever.padding_left = 20;
		m_label_points_badge_best_ever.padding_right = 20;
		m_label_points_badge_best_ever.padding_top = 0;
		m_label_points_badge_best_ever.padding_bottom = 0;
		// Looked up once through Model.Common.GetText at build time; nothing in this class
		// refreshes it later.
		m_label_points_badge_best_ever.text = Model.Common.GetText("window.hunted.animal.points.badge.best.ever");
		m_label_points_badge_best_ever.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_label_points_badge_best_ever.rich_text = false;
		m_label_points_badge_best_ever.font_name = "bebasneue";
		m_label_points_badge_best_ever.font_size = 16;
		m_label_points_badge_best_ever.font_style = UnityEngine.FontStyle.Normal;
		m_label_points_badge_best_ever.content_color = new UnityEngine.Color32(0, 0, 0, 255);
		m_label_points_badge_best_ever.show_text_shadow = false;
		m_label_points_badge_best_ever.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
		m_label_points_badge_best_ever.shadow_offset = new Vector2(0, 0);
		m_label_points_badge_best_ever.show_text_outline = false;
		// The same decor texture is used on both sides, anchored left here and right in the next
		// element, each vertically centred on the label.
		m_label_points_badge_best_ever.addDisplayElement
		(
		new UGUI_DisplayElementBitmap()
		{
		m_state = string.Empty,
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_badge_best_ever_decor"),
		m_rectangle = new Rect(0, 0, 15, 14),
		m_rule_h = UGUI_Component.EPositioning.eLeft,
		m_rule_v = UGUI_Component.EPositioning.eCenter,
		
		},
		false
		);
		m_label_points_badge_best_ever.addDisplayElement
		(
		new UGUI_DisplayElementBitmap()
		{
		m_state = string.Empty,
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_badge_best_ever_decor"),
		m_rectangle = new Rect(0, 0, 15, 14),
		m_rule_h = UGUI_Component.EPositioning.eRight,
		m_rule_v = UGUI_Component.EPositioning.eCenter,
		
		},
		false
		);
		// Centres the label in the 277 by 29 badge with no offset, so the label and its decor sit
		// in the middle of the background.
		m_layout_points_badge_best_ever.addRule(
		m_label_points_badge_best_ever,
		new UGUI_RelativeLayout.RuleDescription()
		{
		h_rule = UGUI_Component.EPositioning.eCenter,
		v_rule = UGUI_Component.EPositioning.eCenter,
		h_param = 0,
		v_param = 0
		}
		);

		// Best-personal-ever badge, built the same way as the best-ever one but with its own
		// background and separate left and right decor textures of 24 by 17.
		m_layout_points_badge_best_personal_ever = new UGUI_RelativeLayout();
		addChild(m_layout_points_badge_best_personal_ever);
		m_layout_points_badge_best_personal_ever.m_name = "m_layout_points_badge_best_personal_ever";
		m_layout_points_badge_best_personal_ever.width = 277;
		m_layout_points_badge_best_personal_ever.height = 29;
		m_layout_points_badge_best_personal_ever.addDisplayElement
		(
		new UGUI_DisplayElementBitmap()
		{
		m_state = string.Empty,
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_badge_best_personal_ever"),
		m_rectangle = new Rect(0, 0, 277, 29),
		m_rule_h = UGUI_Component.EPositioning.eAbsolute,
		m_rule_v = UGUI_Component.EPositioning.eAbsolute,
		
		},
		false
		);
		// Same centre rule as the other badges, registered on this group because the layout was
		// added to this group.
		addRule(
		m_layout_points_badge_best_personal_ever,
		new UGUI_RelativeLayout.RuleDescription()
		{
		h_rule = UGUI_Component.EPositioning.eCenter,
		v_rule = UGUI_Component.EPositioning.eCenter,
		h_param = 0,
		v_param = 0
		}
		);

		m_label_points_badge_best_personal_ever = new UGUI_Label();
		m_layout_points_badge_best_personal_ever.addChild(m_label_points_badge_best_personal_ever);
		m_label_points_badge_best_personal_ever.m_name = "m_label_points_badge_best_personal_ever";
		m_label_points_badge_best_personal_ever.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_points_badge_best_personal_ever.height_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_points_badge_best_personal_ever.padding_left = 30;
		m_label_points_badge_best_personal_ever.padding_right = 30;
		m_label_points_badge_best_personal_ever.padding_top = 0;
		m_label_points_badge_best_personal_ever.padding_bottom = 0;
		// Text comes from its own localization key through GetText, resolved once when the
		// children are built.
		m_label_points_badge_best_personal_ever.text = Model.Common.GetText("window.hunted.animal.points.badge.best.personal.ever");
		m_label_points_badge_best_personal_ever.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_label_points_badge_best_personal_ever.rich_text = false;
		m_label_points_badge_best_personal_ever.font_name = "bebasneue";
		m_label_points_badge_best_personal_ever.font_size = 16;
		m_label_points_badge_best_personal_ever.font_style = UnityEngine.FontStyle.Normal;
		m_label_points_badge_best_personal_ever.content_color = new UnityEngine.Color32(0, 0, 0, 255);
		m_label_points_badge_best_personal_ever.show_text_shadow = false;
		m_label_points_badge_best_personal_ever.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
		m_label_points_badge_best_personal_ever.shadow_offset = new Vector2(0, 0);
		m_label_points_badge_best_personal_ever.show_text_outline = false;
		// Left and right decor use distinct textures here, unlike the best-ever badge, which
		// reuses one texture on both sides.
		m_label_points_badge_best_personal_ever.addDisplayElement
		(
		new UGUI_DisplayElementBitmap()
		{
		m_state = string.Empty,
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_badge_best_personal_ever_decor_left"),
		m_rectangle = new Rect(0, 0, 24, 17),
		m_rule_h = UGUI_Component.EPositioning.eLeft,
		m_rule_v = UGUI_Component.EPositioning.eCenter,
		
		},
		false
		);
		m_label_points_badge_best_personal_ever.addDisplayElement
		(
		new UGUI_DisplayElementBitmap()
		{
		m_state = string.Empty,
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_badge_best_personal_ever_decor_right"),
		m_rectangle = new Rect(0, 0, 24, 17),
		m_rule_h = UGUI_Component.EPositioning.eRight,
		m_rule_v = UGUI_Component.EPositioning.eCenter,
		
		},
		false
		);
		m_layout_points_badge_best_personal_ever.addRule(
		m_label_points_badge_best_personal_ever,
		new UGUI_RelativeLayout.RuleDescription()
		{
		h_rule = UGUI_Component.EPositioning.eCenter,
		v_rule = UGUI_Component.EPositioning.eCenter,
		h_param = 0,
		v_param = 0
		}
		);

		// Best-monthly badge: same structure, with 35 by 14 decor textures on each side and the
		// widest side padding, 41.
		m_layout_points_badge_best_monthly = new UGUI_RelativeLayout();
		addChild(m_layout_points_badge_best_monthly);
		m_layout_points_badge_best_monthly.m_name = "m_layout_points_badge_best_monthly";
		m_layout_points_badge_best_monthly.width = 277;
		m_layout_points_badge_best_monthly.height = 29;
		m_layout_points_badge_best_monthly.addDisplayElement
		(
		new UGUI_DisplayElementBitmap()
		{
		m_state = string.Empty,
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_badge_best_monthly"),
		m_rectangle = new Rect(0, 0, 277, 29),
		m_rule_h = UGUI_Component.EPositioning.eAbsolute,
		m_rule_v = UGUI_Component.EPositioning.eAbsolute,
		
		},
		false
		);
		addRule(
		m_layout_points_badge_best_monthly,
		new UGUI_RelativeLayout.RuleDescription()
		{
		h_rule = UGUI_Component.EPositioning.eCenter,
		v_rule = UGUI_Component.EPositioning.eCenter,
		h_param = 0,
		v_param = 0
		}
		);

		m_label_points_badge_best_monthly = new UGUI_Label();
		m_layout_points_badge_best_monthly.addChild(m_label_points_badge_best_monthly);
		m_label_points_badge_best_monthly.m_name = "m_label_points_badge_best_monthly";
		m_label_points_badge_best_monthly.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_points_badge_best_monthly.height_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_points_badge_best_monthly.padding_left = 41;
		m_label_points_badge_best_monthly.padding_right = 41;
		m_label_points_badge_best_monthly.padding_top = 0;
		m_label_points_badge_best_monthly.padding_bottom = 0;
		// Unlike the two ever labels, this text is assigned as a literal key string containing a
		// {month} placeholder rather than looked up through Model.Common.GetText.
		m_label_points_badge_best_monthly.text = "window.hunted.animal.points.badge.best.monthly.{month}";
		m_label_points_badge_best_monthly.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_label_points_badge_best_monthly.rich_text = false;
		// clip_text false and max_lines 0 are set only on the two monthly labels; the ever labels
		// leave these properties at their defaults.
		m_label_points_badge_best_monthly.clip_text = false;
		m_label_points_badge_best_monthly.max_lines = 0;
		m_label_points_badge_best_monthly.font_name = "bebasneue";
		m_label_points_badge_best_monthly.font_size = 16;
		m_label_points_badge_best_monthly.font_style = UnityEngine.FontStyle.Normal;
		m_label_points_badge_best_monthly.content_color = new UnityEngine.Color32(0, 0, 0, 255);
		m_label_points_badge_best_monthly.show_text_shadow = false;
		m_label_points_badge_best_monthly.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
		m_label_points_badge_best_monthly.shadow_offset = new Vector2(0, 0);
		m_label_points_badge_best_monthly.show_text_outline = false;
		// Decor on this label is 35 by 14, the widest of the four badges, which matches its
		// padding also being the widest.
		m_label_points_badge_best_monthly.addDisplayElement
		(
		new UGUI_DisplayElementBitmap()
		{
		m_state = string.Empty,
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_badge_best_monthly_decor_left"),
		m_rectangle = new Rect(0, 0, 35, 14),
		m_rule_h = UGUI_Component.EPositioning.eLeft,
		m_rule_v = UGUI_Component.EPositioning.eCenter,
		
		},
		false
		);
		m_label_points_badge_best_monthly.addDisplayElement
		(
		new UGUI_DisplayElementBitmap()
		{
		m_state = string.Empty,
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_badge_best_monthly_decor_right"),
		m_rectangle = new Rect(0, 0, 35, 14),
		m_rule_h = UGUI_Component.EPositioning.eRight,
		m_rule_v = UGUI_Component.EPositioning.eCenter,
		
		},
		false
		);
		m_layout_points_badge_best_monthly.addRule(
		m_label_points_badge_best_monthly,
		new UGUI_RelativeLayout.RuleDescription()
		{
		h_rule = UGUI_Component.EPositioning.eCenter,
		v_rule = UGUI_Component.EPositioning.eCenter,
		h_param = 0,
		v_param = 0
		}
		);

		// Best-personal-monthly badge: same structure as the others, with 24 by 12 decor textures
		// and side padding 30.
		m_layout_points_badge_best_personal_monthly = new UGUI_RelativeLayout();
		addChild(m_layout_points_badge_best_personal_monthly);
		m_layout_points_badge_best_personal_monthly.m_name = "m_layout_points_badge_best_personal_monthly";
		m_layout_points_badge_best_personal_monthly.width = 277;
		m_layout_points_badge_best_personal_monthly.height = 29;
		// Each badge background texture differs by name but shares the 277 by 29 rectangle and
		// absolute positioning.
		m_layout_points_badge_best_personal_monthly.addDisplayElement
		(
		new UGUI_DisplayElementBitmap()
		{
		m_state = string.Empty,
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_badge_best_personal_monthly"),
		m_rectangle = new Rect(0, 0, 277, 29),
		m_rule_h = UGUI_Component.EPositioning.eAbsolute,
		m_rule_v = UGUI_Component.EPositioning.eAbsolute,
		
		},
		false
		);
		addRule(
		m_layout_points_badge_best_personal_monthly,
		new UGUI_RelativeLayout.RuleDescription()
		{
		h_rule = UGUI_Component.EPositioning.eCenter,
		v_rule = UGUI_Component.EPositioning.eCenter,
		h_param = 0,
		v_param = 0
		}
		);

		m_label_points_badge_best_personal_monthly = new UGUI_Label();
		m_layout_points_badge_best_personal_monthly.addChild(m_label_points_badge_best_personal_monthly);
		m_label_points_badge_best_personal_monthly.m_name = "m_label_points_badge_best_personal_monthly";
		m_label_points_badge_best_personal_monthly.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_points_badge_best_personal_monthly.height_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_points_badge_best_personal_monthly.padding_left = 30;
		m_label_points_badge_best_personal_monthly.padding_right = 30;
		m_label_points_badge_best_personal_monthly.padding_top = 0;
		m_label_points_badge_best_personal_monthly.padding_bottom = 0;
		// Also a literal key with a {month} placeholder, like the best-monthly label, not passed
		// through GetText.
		m_label_points_badge_best_personal_monthly.text = "window.hunted.animal.points.badge.best.personal.monthly.{month}";
		m_label_points_badge_best_personal_monthly.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_label_points_badge_best_personal_monthly.rich_text = false;
		m_label_points_badge_best_personal_monthly.clip_text = false;
		m_label_points_badge_best_personal_monthly.max_lines = 0;
		m_label_points_badge_best_personal_monthly.font_name = "bebasneue";
		m_label_points_badge_best_personal_monthly.font_size = 16;
		m_label_points_badge_best_personal_monthly.font_style = UnityEngine.FontStyle.Normal;
		m_label_points_badge_best_personal_monthly.content_color = new UnityEngine.Color32(0, 0, 0, 255);
		m_label_points_badge_best_personal_monthly.show_text_shadow = false;
		m_label_points_badge_best_personal_monthly.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
		m_label_points_badge_best_personal_monthly.shadow_offset = new Vector2(0, 0);
		m_label_points_badge_best_personal_monthly.show_text_outline = false;
		m_label_points_badge_best_personal_monthly.addDisplayElement
		(
		new UGUI_DisplayElementBitmap()
		{
		m_state = string.Empty,
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_badge_best_personal_monthly_decor_left"),
		m_rectangle = new Rect(0, 0, 24, 12),
		m_rule_h = UGUI_Component.EPositioning.eLeft,
		m_rule_v = UGUI_Component.EPositioning.eCenter,
		
		},
		false
		);
		m_label_points_badge_best_personal_monthly.addDisplayElement
		(
		new UGUI_DisplayElementBitmap()
		{
		m_state = string.Empty,
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_badge_best_personal_monthly_decor_right"),
		m_rectangle = new Rect(0, 0, 24, 12),
		m_rule_h = UGUI_Component.EPositioning.eRight,
		m_rule_v = UGUI_Component.EPositioning.eCenter,
		
		},
		false
		);
		// Registered on the badge layout after the label and both decor elements are added,
		// matching the order used for the other three labels.
		m_layout_points_badge_best_personal_monthly.addRule(
		m_label_points_badge_best_personal_monthly,
		new UGUI_RelativeLayout.RuleDescription()
		{
		h_rule = UGUI_Component.EPositioning.eCenter,
		v_rule = UGUI_Component.EPositioning.eCenter,
		h_param = 0,
		v_param = 0
		}
		);
	}
	
	/// <summary>
	/// Empty and private, called only from createChildren, so calling it contributes no display
	/// elements.
	/// </summary>
	private void decorateMe()
	{

	}
}
}
