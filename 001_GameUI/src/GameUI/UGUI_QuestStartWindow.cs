/*
 * Builds the fixed 930 by 369 quest start window. It holds a stretched background, the quest
 * description block at the top, a title label with a separator, and below that a horizontal row
 * with a weapon display and a requirements widget. All children are created in createChildren and
 * placed by relative layout rules anchored to the top centre, at vertical offsets 0, 180 and 218.
 * The child fields are public, so a subclass can reach them after base.createChildren has run, for
 * example to attach callbacks or pass data.
 */
using UGUI;

namespace GameUI {
    public class UGUI_QuestStartWindow : UGUI_RelativeLayout {

        // Plansza z opisem gdzie jest misja
        public UGUI_QuestDescriptionDisplayWidgetWithLogic m_quest_desc;

        // Label: POLECANA BROŃ
        public UGUI_Label m_hardware_label;

        // co jest zalecane do tej misji
        public UGUI_HBox m_recommendations_display;
        public UGUI_ViewWeaponDisplayWithArrows m_weapon_display;
        public UGUI_QuestRequirementsWidget m_requirements_widget;

        public UGUI_QuestStartWindow()
        {
            x = 0;
            y = 0;
            // Fixed window size; children sized by percentage take their width from this.
            width = 930;
            height = 369;

            padding_left = 10;
            padding_right = 10;
            padding_top = 9;
            padding_bottom = 10;
        }

        public override void createChildren()
        {
            base.createChildren();
            // The background is attached to the window itself, before any child is added.
            decorateMe();

            m_quest_desc = new UGUI_QuestDescriptionDisplayWidgetWithLogic();
            addChild(m_quest_desc);

            m_quest_desc.m_name = "m_quest_desc";
            m_quest_desc.x = 0;
            m_quest_desc.y = 0;
            // Anchored top centre with zero offsets, the description block sits first, at the top
            // of the window.
            addRule(m_quest_desc, new RuleDescription()
            {
                h_rule = EPositioning.eCenter,
                v_rule = EPositioning.eTop,
                h_param = 0,
                v_param = 0
            });

            m_hardware_label = new UGUI_Label();
            addChild(m_hardware_label);

            m_hardware_label.m_name = "m_hardware_label";
            m_hardware_label.x = 0;
            m_hardware_label.y = 0;
            // A percent width of 100 makes the label span the window's inner width, so the
            // separator drawn beneath it, sized by percentage, spans that width too.
            m_hardware_label.percent_width = 100;
            m_hardware_label.height = 40;
            m_hardware_label.padding_left = 0;
            m_hardware_label.padding_right = 0;
            m_hardware_label.padding_top = 4;
            m_hardware_label.padding_bottom = 0;
            // The title text is looked up by key rather than written into the code.
            m_hardware_label.text = Model.Common.GetText("quest.hunt.start.hardware.title");
            m_hardware_label.text_horizontal_alignment = EPositioning.eCenter;
            m_hardware_label.rich_text = false;
            m_hardware_label.font_name = "bebasneue";
            m_hardware_label.font_size = 26;
            m_hardware_label.font_style = UnityEngine.FontStyle.Normal;
            m_hardware_label.content_color = new UnityEngine.Color32(255, 255, 255, 255);
            m_hardware_label.show_text_shadow = true;
            m_hardware_label.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
            m_hardware_label.shadow_offset = new UnityEngine.Vector2(0, -2);
            m_hardware_label.show_text_outline = false;

            // The first display element is a thin separator bitmap stretched horizontally along
            // the label's bottom edge. Tiling is off, so the bitmap is scaled, not repeated.
            m_hardware_label.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
            {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
                m_rectangle = new UnityEngine.Rect(0, 0, 2, 2),
                m_rule_h = EPositioning.eCenter,
                m_rule_v = EPositioning.eBottom,
                m_width_mode = ESizeMode.ePercentage,
                m_height_mode = ESizeMode.eWrap,
                horizontal_tiling = false,
                vertical_tiling = false
            });

            // The second element is an ornament drawn at the bottom centre over the separator. It
            // sets no size modes and keeps the size of its given rectangle.
            m_hardware_label.addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),
                m_rectangle = new UnityEngine.Rect(0, 9, 17, 9),
                m_rule_h = EPositioning.eCenter,
                m_rule_v = EPositioning.eBottom,
            });

            // An offset of 180 from the top puts the title below the description block.
            addRule(m_hardware_label, new RuleDescription()
            {
                h_rule = EPositioning.eCenter,
                v_rule = EPositioning.eTop,
                h_param = 0,
                v_param = 180
            });

            m_recommendations_display = new UGUI_HBox();
            addChild(m_recommendations_display);

            m_recommendations_display.m_name = "m_recommendations_display";
            m_recommendations_display.x = 0;
            m_recommendations_display.y = 0;
            m_recommendations_display.percent_width = 100;
            m_recommendations_display.height_mode = ESizeMode.eWrap;
            m_recommendations_display.padding_left = 30;
            m_recommendations_display.padding_right = 0;
            m_recommendations_display.padding_top = 1;
            m_recommendations_display.padding_bottom = 0;
            // An offset of 218 places the recommendations row under the title, and its left
            // padding of 30 indents its contents.
            addRule(m_recommendations_display, new RuleDescription()
            {
                h_rule = EPositioning.eCenter,
                v_rule = EPositioning.eTop,
                h_param = 0,
                v_param = 218
            });

            m_weapon_display = new UGUI_ViewWeaponDisplayWithArrows();
            // HBox child order decides the horizontal order: the weapon display comes first, on
            // the left, and the requirements widget after it.
            m_recommendations_display.addChild(m_weapon_display);

            m_weapon_display.m_name = "m_weapon_display";

            m_requirements_widget = new UGUI_QuestRequirementsWidget();
            m_recommendations_display.addChild(m_requirements_widget);

            m_requirements_widget.m_name = "m_requirements_widget";
            m_requirements_widget.x = 0;
            m_requirements_widget.y = 0;

        }

        /// <summary>
        /// The background is a 3x3 bitmap with fixed 10 pixel edges on every side and percentage
        /// sizing, so the corners keep their size while the middle stretches over the 930 by 369
        /// window.
        /// </summary>
        private void decorateMe() {
            addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
            {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"),
                m_rectangle = new UnityEngine.Rect(0, 0, 0, 0),
                m_rule_h = EPositioning.eCenter,
                m_rule_v = EPositioning.eCenter,
                const_left = 10,
                const_right = 10,
                const_top = 10,
                const_bottom = 10,
                m_width_mode = ESizeMode.ePercentage,
                m_height_mode = ESizeMode.ePercentage,
                horizontal_tiling = false,
                vertical_tiling = false
            });
        }
    }
}
