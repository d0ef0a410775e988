/*
 * Builds a vertical list of key/value rows and separator lines inside a relative layout that fills
 * its parent. Each AddKeyValue or AddSeparator call pins new children at the running top offset
 * CurrentY and then advances it, so rows appear in call order. clearContent empties the layout and
 * resets the offset to zero; it must run before refilling, or new rows start below the space the
 * old ones used.
 */
namespace GameUI
{
	using UGUI;

	public class KeyValueGUI : UGUI_RelativeLayout
	{
		protected const int LineHeight = 18;

		private const int SeparatorMargin = 6;

		protected float CurrentY;
		private UGUI.UGUI_Label m_keyPrototype;
		private UGUI.UGUI_Label m_valPrototype;

		/// <summary>
		/// The prototypes are read for style only when a row is added, so later changes to them
		/// affect only rows added afterwards.
		/// </summary>
		public KeyValueGUI(UGUI.UGUI_Label keyPrototype, UGUI.UGUI_Label valPrototype)
		{
			m_keyPrototype = keyPrototype;
			m_valPrototype = valPrototype;

			percent_width = 100f;
			percent_height = 100f;

			m_name = "KeyValueGUI";
		}

		public void AddKeyValue(string key, string value, bool keyTranslated = false)
		{
			// Key text goes through Model.Common.GetText unless keyTranslated is true; the value
			// text is always shown as given.
			UGUI_Component keyComponent = new UGUI_Label
			{
				m_name = m_keyPrototype.m_name,

				percent_width = 100f,
				height_mode	= ESizeMode.eWrap,
				text = keyTranslated ? key : Model.Common.GetText(key),
				content_color = m_keyPrototype.content_color,
				font_name = m_keyPrototype.font_name,
				font_size = m_keyPrototype.font_size,
				shadow_color = m_keyPrototype.shadow_color,
				shadow_offset = m_keyPrototype.shadow_offset,
				show_text_shadow	= m_keyPrototype.show_text_shadow,
				text_horizontal_alignment = EPositioning.eLeft,
			};
			addChild(keyComponent);
			// Key and value share the same top offset, one left-aligned and one right-aligned, so
			// they sit on one line.
			addRule(keyComponent, new RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eTop,
				v_param = CurrentY,
			});
			
			UGUI_Component valComponent = new UGUI_Label
			{
				m_name = m_valPrototype.m_name,
				
				percent_width = 100f,
				height_mode	= ESizeMode.eWrap,
				text = value,
				content_color = m_valPrototype.content_color,
				font_name = m_valPrototype.font_name,
				font_size = m_valPrototype.font_size,
				shadow_color = m_valPrototype.shadow_color,
				shadow_offset = m_valPrototype.shadow_offset,
				show_text_shadow = m_valPrototype.show_text_shadow,
				text_horizontal_alignment = EPositioning.eRight,
			};
			addChild(valComponent);
			addRule(valComponent, new RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eRight,
				v_rule = UGUI_Component.EPositioning.eTop,
				v_param = CurrentY,
			});

			// Each row advances a fixed 18 units, however tall the wrapped labels become.
			CurrentY += LineHeight;
		}
		
		public void AddSeparator(SimpleGraphics.IconData separatorTex)
		{
			// The margins sit before and after the 1-unit line: after two rows CurrentY is 36, the
			// separator sits at 42 and the next row at 48.
			CurrentY += SeparatorMargin;
			UGUI_Icon separator = new UGUI_Icon
			{
				percent_width = 100f,
				height = 1f,
				texture = separatorTex.m_texture,
				texture_uv	= separatorTex.m_uv,
				mode = UGUI_Icon.EMode.eStretch,
			};
			addChild(separator);
			addRule(separator, new RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				v_param = CurrentY,
			});
			CurrentY += SeparatorMargin;
		}

		public void clearContent()
		{
			CurrentY = 0;
			clearChildren();
		}

		public override void createChildren()
		{
			base.createChildren();
		}
	}
}
