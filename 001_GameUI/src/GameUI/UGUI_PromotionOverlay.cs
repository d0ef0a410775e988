/*
 * Lays out a promotion badge as a vertical stack of three centered rows: a title, a percent value
 * on a stretched background, and a strip of number and unit labels. The whole tree is built in
 * createChildren. Every box wraps its content, so the badge's final size comes from the label
 * texts, fonts and paddings. Each child is added to its parent, configured, then given a weight in
 * that parent.
 */
namespace GameUI
{
public class UGUI_PromotionOverlay : UGUI.UGUI_VBox
{
    public UGUI.UGUI_Label m_label_title;
    public UGUI.UGUI_HBox m_hbox_percent;
    public UGUI.UGUI_HBox m_hbox_clock;
    public UGUI.UGUI_Label m_label_percent;
    public UGUI.UGUI_Label m_label_clock_1;
    public UGUI.UGUI_Label m_label_clock_2;
    public UGUI.UGUI_Label m_label_clock_3;
    public UGUI.UGUI_Label m_label_clock_4;
    public UGUI_PromotionOverlay()
        : base()
    {
        x = 100f;
        y = 100f;
        // With wrap sizing in both directions, the box takes its size from its three rows, plus 5
        // units of top and bottom padding and two 3-unit gaps, 6 units in all.
        width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        padding_left = 0f;
        padding_right = 0f;
        padding_top = 5f;
        padding_bottom = 5f;
        gaps = 3f;
        auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
    }

    public override void createChildren()
    {
        base.createChildren();
        this.decorateMe();
        m_label_title = new UGUI.UGUI_Label();
        this.addChild(m_label_title);
        m_label_title.m_name = "m_label_title";
        m_label_title.x = 100f;
        m_label_title.y = 100f;
        m_label_title.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_label_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        // The title is the only label whose text is looked up by key; every other label starts
        // with a fixed text set here.
        m_label_title.text = Model.Common.GetText("goldpacks.promotion.overlay.title", null);
        m_label_title.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
        m_label_title.rich_text = false;
        // The font definition is applied first and font_size is set after, so 16 is the final size
        // whatever the definition sets; every label below follows the same order.
        LHFonts.applyDefinition(m_label_title, 3);
        m_label_title.font_size = 16;
        this.addWeight(m_label_title, 10);
        m_hbox_percent = new UGUI.UGUI_HBox();
        this.addChild(m_hbox_percent);
        m_hbox_percent.m_name = "m_hbox_percent";
        m_hbox_percent.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_hbox_percent.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_hbox_percent.padding_left = 0f;
        m_hbox_percent.padding_right = 0f;
        m_hbox_percent.padding_top = 0f;
        m_hbox_percent.padding_bottom = 0f;
        m_hbox_percent.gaps = -5f;
        m_hbox_percent.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
        this.addWeight(m_hbox_percent, 20);
        m_label_percent = new UGUI.UGUI_Label();
        m_hbox_percent.addChild(m_label_percent);
        m_label_percent.m_name = "m_label_percent";
        m_label_percent.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        // The height is fixed at 42 to match the 42-unit background image, while the width wraps
        // around the digits plus 16 and 22 units of side padding.
        m_label_percent.height = 42f;
        m_label_percent.padding_left = 16f;
        m_label_percent.padding_right = 22f;
        m_label_percent.padding_top = 3f;
        m_label_percent.padding_bottom = 0f;
        m_label_percent.text = "115";
        m_label_percent.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
        m_label_percent.rich_text = false;
        m_label_percent.clip_text = false;
        m_label_percent.max_lines = 0;
        LHFonts.applyDefinition(m_label_percent, 6);
        m_label_percent.font_size = 39;
        // Nine-slice background whose top band is 42 units, the full image height, so it splits
        // only into a 23-unit left piece, a middle and a 25-unit right piece. The middle stretches
        // with the label's width while the ends keep their size.
        m_label_percent.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap() {m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/payment/overlay_goldpack_promo_bg"), m_rectangle = new UnityEngine.Rect(0f, 0f, 62f, 42f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute, const_left = 23f, const_right = 25f, const_top = 42f, const_bottom = 0f, m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap, horizontal_tiling = false, vertical_tiling = false}, false);
        m_hbox_percent.addWeight(m_label_percent, 10);
        m_hbox_clock = new UGUI.UGUI_HBox();
        this.addChild(m_hbox_clock);
        m_hbox_clock.m_name = "m_hbox_clock";
        m_hbox_clock.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_hbox_clock.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_hbox_clock.padding_left = 5f;
        m_hbox_clock.padding_right = 7f;
        m_hbox_clock.padding_top = 0f;
        // A negative bottom padding lets content reach 2 units past the box's inner bottom edge,
        // which pulls the labels lower over their background.
        m_hbox_clock.padding_bottom = -2f;
        m_hbox_clock.gaps = 0f;
        // Bottom alignment lines up the size-20 numbers and the size-16 units on their lower edge;
        // the units' 2-unit bottom padding then raises them slightly.
        m_hbox_clock.auto_layout = UGUI.UGUI_Component.EPositioning.eBottom;
        // The background fills the whole clock box in both directions (percentage modes) and keeps
        // 6-unit nine-slice borders on every side.
        m_hbox_clock.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap() {m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/profil/profil_location_progress_bg"), m_rectangle = new UnityEngine.Rect(0f, 0f, 55f, 21f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute, const_left = 6f, const_right = 6f, const_top = 6f, const_bottom = 6f, m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);
        this.addWeight(m_hbox_clock, 30);
        // The children read left to right as number, unit, number, unit; numbers use font
        // definition 2 and units use definition 4.
        m_label_clock_1 = new UGUI.UGUI_Label();
        m_hbox_clock.addChild(m_label_clock_1);
        m_label_clock_1.m_name = "m_label_clock_1";
        m_label_clock_1.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_label_clock_1.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_label_clock_1.text = "1";
        m_label_clock_1.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
        m_label_clock_1.rich_text = false;
        m_label_clock_1.clip_text = false;
        m_label_clock_1.max_lines = 0;
        LHFonts.applyDefinition(m_label_clock_1, 2);
        m_label_clock_1.font_size = 20;
        m_hbox_clock.addWeight(m_label_clock_1, 10);
        m_label_clock_2 = new UGUI.UGUI_Label();
        m_hbox_clock.addChild(m_label_clock_2);
        m_label_clock_2.m_name = "m_label_clock_2";
        m_label_clock_2.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_label_clock_2.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_label_clock_2.padding_left = 0f;
        // Because the box gap is 0, this 7-unit right padding is the only space between the first
        // unit and the second number.
        m_label_clock_2.padding_right = 7f;
        m_label_clock_2.padding_top = 0f;
        m_label_clock_2.padding_bottom = 2f;
        m_label_clock_2.text = "h";
        m_label_clock_2.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
        m_label_clock_2.rich_text = false;
        m_label_clock_2.clip_text = false;
        m_label_clock_2.max_lines = 0;
        LHFonts.applyDefinition(m_label_clock_2, 4);
        m_label_clock_2.font_size = 16;
        m_hbox_clock.addWeight(m_label_clock_2, 20);
        m_label_clock_3 = new UGUI.UGUI_Label();
        m_hbox_clock.addChild(m_label_clock_3);
        m_label_clock_3.m_name = "m_label_clock_3";
        m_label_clock_3.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_label_clock_3.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_label_clock_3.text = "23";
        m_label_clock_3.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
        m_label_clock_3.rich_text = false;
        m_label_clock_3.clip_text = false;
        m_label_clock_3.max_lines = 0;
        LHFonts.applyDefinition(m_label_clock_3, 2);
        m_label_clock_3.font_size = 20;
        m_hbox_clock.addWeight(m_label_clock_3, 30);
        m_label_clock_4 = new UGUI.UGUI_Label();
        m_hbox_clock.addChild(m_label_clock_4);
        m_label_clock_4.m_name = "m_label_clock_4";
        m_label_clock_4.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_label_clock_4.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_label_clock_4.padding_left = 0f;
        m_label_clock_4.padding_right = 0f;
        m_label_clock_4.padding_top = 0f;
        m_label_clock_4.padding_bottom = 2f;
        m_label_clock_4.text = "m";
        m_label_clock_4.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
        m_label_clock_4.rich_text = false;
        m_label_clock_4.clip_text = false;
        m_label_clock_4.max_lines = 0;
        LHFonts.applyDefinition(m_label_clock_4, 4);
        m_label_clock_4.font_size = 16;
        m_hbox_clock.addWeight(m_label_clock_4, 40);
    }

    /// <summary>
    /// Empty; it runs after the base child creation and before the title is built, so anything
    /// placed here would run before any row exists.
    /// </summary>
    private void decorateMe()
    {
    }
}
}
