/*
 * Builds a full-screen weapon upgrade view as a tree of UGUI components and keeps each piece in a
 * public field so other code can set texts and amounts and handle the buttons. The constructor
 * only sizes the root to fill its parent. createChildren first calls the base class, then the
 * empty decorateMe, then builds the tree top-down. The tree holds a stretched background icon and
 * a main layout on top of it. The main layout holds a weapon selector row, a box with an upgrades
 * header and a buy panel with two priced buttons, a continue button and a shortcut hint row. Every
 * field stays null until createChildren has run.
 */
using UnityEngine;
using UGUI;

namespace  GameUI
{

//- class begin ---------------------------------------------------

public class UGUI_WeaponUpgrade : UGUI_RelativeLayout
{

   #region fields declaration


   /// <summary>
   /// Full-size stretched background, created first with z order 0 so the main layout (z order 10)
   /// draws above it.
   /// </summary>
   public UGUI_Icon m_icon_rendering;

   /// <summary>
   /// Content container for everything except the background; its 40 units of top padding apply to
   /// all of its children.
   /// </summary>
   public UGUI_RelativeLayout m_layout_main;

   public UGUI_RelativeLayout m_layout_weapon;

   /// <summary>
   /// Vertical stack holding the upgrades header label and, below it, the weapon buy panel.
   /// </summary>
   public UGUI_VBox m_vbox_upgrades;

   public UGUI_ButtonNext m_button_continue;

   public UGUI_HBox m_shortcut_layout;

   public UGUI_ButtonSquareScrollLeft m_button_previous_weapon;

   public UGUI_ButtonSquareScrollRight m_button_next_weapon;

   public UGUI_Label m_label_weapon;

   public UGUI_Label m_label_upgrades;

   /// <summary>
   /// Vertical stack inside m_vbox_upgrades holding the buy description and the row of purchase
   /// buttons.
   /// </summary>
   public UGUI_VBox m_layout_weapon_buy;

   public UGUI_Label m_label_weapon_buy;

   public UGUI_HBox m_layout_weapon_buy_buttons;

   public UGUI_ButtonGreenMedium m_weapon_buy_silver;

   /// <summary>
   /// Price label placed as a child of the silver buy button, so its text sits inside the button
   /// rather than next to it.
   /// </summary>
   public UGUI_Label m_weapon_buy_silver_amount;

   public UGUI_ButtonGreenMedium m_weapon_buy_gold;

   /// <summary>
   /// Price label inside the gold buy button, set up the same way as the silver one except for its
   /// right padding.
   /// </summary>
   public UGUI_Label m_weapon_buy_gold_amount;

   public UGUI_Label m_shortcut_label;

   /// <summary>
   /// Shows a hot key next to m_shortcut_label in the shortcut row; only its name is set here.
   /// </summary>
   public UGUI_ViewHotKey m_shortcut_name;

   #endregion fields declaration

   /// <summary>
   /// Makes the root fill 100% of its parent in both directions with zero padding, so the
   /// background and main layout can also use 100% and cover the whole area.
   /// </summary>
   public UGUI_WeaponUpgrade() : base()
   {
          percent_width = 100;
          percent_height = 100;
          padding_left = 0;
          padding_right = 0;
          padding_top = 0;
          padding_bottom = 0;
          
   }

   
   /// <summary>
   /// Builds the whole child tree in one pass. Each component is created, added to its parent,
   /// named and configured before the parent gets its rule or weight. A parent is always fully set
   /// up before its own children are created, so the code goes from outer containers to inner ones.
   /// Fields are assigned as they are built, and later steps use earlier fields as parents.
   /// </summary>
   public override void createChildren()
   { 
   
      // The base class runs first so the root layout is ready before any child is added to it.
      base.createChildren(); 
      
      // Runs before any child is created; its body is empty, so it currently has no effect on the
      // tree.
      decorateMe();

        // Created before m_layout_main so it is the first child of the root; paired with z order 0
        // it stays behind the content.
        m_icon_rendering = new UGUI_Icon();
        addChild(m_icon_rendering);
        m_icon_rendering.m_name="m_icon_rendering";
        m_icon_rendering.percent_width = 100;
        m_icon_rendering.percent_height = 100;
        m_icon_rendering.zet_order = 0;
        m_icon_rendering.mode = UGUI_Icon.EMode.eStretch;

        // Both the background and the main layout get the same centre/bottom rule with zero
        // offsets; at 100% size both end up covering the root.
        addRule(m_icon_rendering, new UGUI_RelativeLayout.RuleDescription(){h_rule=UGUI_Component.EPositioning.eCenter, v_rule=UGUI_Component.EPositioning.eBottom, h_param=0, v_param=0});
          m_layout_main = new UGUI_RelativeLayout();
        addChild(m_layout_main);
        m_layout_main.m_name="m_layout_main";
        m_layout_main.percent_width = 100;
        m_layout_main.percent_height = 100;
        // A z order of 10 against the background's 0 keeps all interactive content drawn in front.
        m_layout_main.zet_order = 10;
        m_layout_main.padding_left = 0;
        m_layout_main.padding_right = 0;
        m_layout_main.padding_top = 40;
        m_layout_main.padding_bottom = 0;

        addRule(m_layout_main, new UGUI_RelativeLayout.RuleDescription(){h_rule=UGUI_Component.EPositioning.eCenter, v_rule=UGUI_Component.EPositioning.eBottom, h_param=0, v_param=0});
          m_layout_weapon = new UGUI_RelativeLayout();
        // The weapon row is a fixed 640 by 40 strip added to the main layout, not to the root, so
        // the main layout's top padding of 40 applies to it.
        m_layout_main.addChild(m_layout_weapon);
        m_layout_weapon.m_name="m_layout_weapon";
        m_layout_weapon.width = 640;
        m_layout_weapon.height = 40;

        // The vertical parameter of 66 offsets the row within m_layout_main; the shortcut row
        // below uses 112 with the same top rule.
        m_layout_main.addRule(m_layout_weapon, new UGUI_RelativeLayout.RuleDescription(){h_rule=UGUI_Component.EPositioning.eCenter, v_rule=UGUI_Component.EPositioning.eTop, h_param=0, v_param=66});
          m_button_previous_weapon = new UGUI_ButtonSquareScrollLeft();
        m_layout_weapon.addChild(m_button_previous_weapon);
        m_button_previous_weapon.m_name="m_button_previous_weapon";
        m_button_previous_weapon.width = 36;
        m_button_previous_weapon.height = 40;

        // The previous and next buttons use the rule values eTop and eBottom on the horizontal
        // axis, and both are 36 by 40, matching the row's height of 40.
        m_layout_weapon.addRule(m_button_previous_weapon, new UGUI_RelativeLayout.RuleDescription(){h_rule=UGUI_Component.EPositioning.eTop, v_rule=UGUI_Component.EPositioning.eCenter, h_param=0, v_param=0});
          m_button_next_weapon = new UGUI_ButtonSquareScrollRight();
        m_layout_weapon.addChild(m_button_next_weapon);
        m_button_next_weapon.m_name="m_button_next_weapon";
        m_button_next_weapon.width = 36;
        m_button_next_weapon.height = 40;

        m_layout_weapon.addRule(m_button_next_weapon, new UGUI_RelativeLayout.RuleDescription(){h_rule=UGUI_Component.EPositioning.eBottom, v_rule=UGUI_Component.EPositioning.eCenter, h_param=0, v_param=0});
          m_label_weapon = new UGUI_Label();
        m_layout_weapon.addChild(m_label_weapon);
        m_label_weapon.m_name="m_label_weapon";
        // Wrap sizing lets the label's width follow the weapon name, and the centre/centre rule
        // keeps it between the two arrow buttons whatever its length.
        m_label_weapon.width_mode = UGUI_Component.ESizeMode.eWrap;
        m_label_weapon.height_mode = UGUI_Component.ESizeMode.eWrap;
        m_label_weapon.padding_left = 0;
        m_label_weapon.padding_right = 0;
        m_label_weapon.padding_top = 0;
        m_label_weapon.padding_bottom = 0;
        // Fixed design-time text; other code is expected to replace it through m_label_weapon when
        // the shown weapon changes.
        m_label_weapon.text = "Łuk Bloczkowy Jednopinowy";
        m_label_weapon.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
        m_label_weapon.rich_text = false;
        m_label_weapon.clip_text = false;
        // max_lines of 0 is passed through unchanged, and the same value is used on every
        // multi-line label in this view.
        m_label_weapon.max_lines = 0;
        m_label_weapon.font_name = "arial_bold";
        m_label_weapon.font_size = 40;
        m_label_weapon.font_style = FontStyle.Normal;
        // Near-black text (31,31,31) with a white shadow offset by (1,1); the other labels use
        // white text with a dark shadow instead.
        m_label_weapon.content_color = new Color32(31, 31, 31, 255);
        m_label_weapon.show_text_shadow = true;
        m_label_weapon.shadow_color = new Color32(255, 255, 255, 255);
        m_label_weapon.shadow_offset = new Vector2(1, 1);
        m_label_weapon.show_text_outline = false;

        m_layout_weapon.addRule(m_label_weapon, new UGUI_RelativeLayout.RuleDescription(){h_rule=UGUI_Component.EPositioning.eCenter, v_rule=UGUI_Component.EPositioning.eCenter, h_param=0, v_param=0});
          m_vbox_upgrades = new UGUI_VBox();
        m_layout_main.addChild(m_vbox_upgrades);
        m_vbox_upgrades.m_name="m_vbox_upgrades";
        // Fixed 506 by 151 box; its children declare heights of 38 and 114 together with weights 1
        // and 2.
        m_vbox_upgrades.width = 506;
        m_vbox_upgrades.height = 151;

        // Offsets of 15 and -15 place this box near one bottom corner; the continue button uses
        // -15 and -15 for the opposite side.
        m_layout_main.addRule(m_vbox_upgrades, new UGUI_RelativeLayout.RuleDescription(){h_rule=UGUI_Component.EPositioning.eTop, v_rule=UGUI_Component.EPositioning.eBottom, h_param=15, v_param=-15});
          m_label_upgrades = new UGUI_Label();
        m_vbox_upgrades.addChild(m_label_upgrades);
        m_label_upgrades.m_name="m_label_upgrades";
        m_label_upgrades.percent_width = 100;
        m_label_upgrades.height = 38;
        m_label_upgrades.padding_left = 10;
        m_label_upgrades.padding_right = 10;
        m_label_upgrades.padding_top = 0;
        m_label_upgrades.padding_bottom = 0;
        // Hardcoded header text, unlike the buttons, whose texts come from Model.Common.GetText.
        m_label_upgrades.text = "Dostępne ulepszenia";
        m_label_upgrades.text_horizontal_alignment = UGUI_Component.EPositioning.eTop;
        m_label_upgrades.rich_text = false;
        m_label_upgrades.clip_text = false;
        m_label_upgrades.max_lines = 0;
        m_label_upgrades.font_name = "arial_bold";
        m_label_upgrades.font_size = 18;
        m_label_upgrades.font_style = FontStyle.Normal;
        m_label_upgrades.content_color = new Color32(255, 255, 255, 255);
        m_label_upgrades.show_text_shadow = true;
        m_label_upgrades.shadow_color = new Color32(0, 0, 0, 255);
        m_label_upgrades.shadow_offset = new Vector2(1, 1);
        m_label_upgrades.show_text_outline = false;

            // A 3x3 bitmap background whose 5-unit edge constants set the border slices.
            // Percentage sizing stretches the 32 by 38 source rectangle to the label's full width
            // while the corners keep their size. The final false argument is passed through
            // unchanged.
            m_label_upgrades.addDisplayElement(new UGUI_DisplayElement3x3Bitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/header_bar"), 
               m_rectangle = new Rect(0,0,32,38),
              m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eCenter, const_left = 5, const_right = 5,
              const_top = 5, const_bottom = 5, m_width_mode=ESizeMode.ePercentage, m_height_mode=ESizeMode.ePercentage, horizontal_tiling = false, 
              vertical_tiling = false}, false);
        
        // Weight 1 for the header, and weight 2 for the buy panel registered right after it.
        m_vbox_upgrades.addWeight(m_label_upgrades, 1);
        m_layout_weapon_buy = new UGUI_VBox();
        m_vbox_upgrades.addChild(m_layout_weapon_buy);
        m_layout_weapon_buy.m_name="m_layout_weapon_buy";
        m_layout_weapon_buy.percent_width = 100;
        m_layout_weapon_buy.height = 114;
        // Gaps of 0 and centre auto layout stack the description directly above the button row.
        m_layout_weapon_buy.gaps = 0;
        m_layout_weapon_buy.auto_layout = UGUI_Component.EPositioning.eCenter;

        m_vbox_upgrades.addWeight(m_layout_weapon_buy, 2);
        m_label_weapon_buy = new UGUI_Label();
        m_layout_weapon_buy.addChild(m_label_weapon_buy);
        m_label_weapon_buy.m_name="m_label_weapon_buy";
        m_label_weapon_buy.percent_width = 100;
        m_label_weapon_buy.height_mode = UGUI_Component.ESizeMode.eWrap;
        // Wrap height with a floor of 55 means a short description still reserves 55 units, and
        // longer text grows the label.
        m_label_weapon_buy.min_height = 55;
        m_label_weapon_buy.padding_left = 0;
        m_label_weapon_buy.padding_right = 0;
        m_label_weapon_buy.padding_top = 0;
        m_label_weapon_buy.padding_bottom = 0;
        m_label_weapon_buy.text = "To jest tak straszna broń, że nawet strach o niej wspominać!";
        m_label_weapon_buy.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
        // This is the only label here with rich_text on, so markup in the description is
        // interpreted, while the other labels show markup literally.
        m_label_weapon_buy.rich_text = true;
        m_label_weapon_buy.clip_text = false;
        m_label_weapon_buy.max_lines = 0;
        m_label_weapon_buy.font_name = "arial_bold";
        m_label_weapon_buy.font_size = 16;
        m_label_weapon_buy.font_style = FontStyle.Normal;
        m_label_weapon_buy.content_color = new Color32(255, 255, 255, 255);
        m_label_weapon_buy.show_text_shadow = true;
        m_label_weapon_buy.shadow_color = new Color32(0, 0, 0, 255);
        // The shadow offset here is (0,2) rather than (1,1), so the shadow sits straight below the
        // text.
        m_label_weapon_buy.shadow_offset = new Vector2(0, 2);
        m_label_weapon_buy.show_text_outline = false;

        m_layout_weapon_buy.addWeight(m_label_weapon_buy, 1);
        m_layout_weapon_buy_buttons = new UGUI_HBox();
        m_layout_weapon_buy.addChild(m_layout_weapon_buy_buttons);
        m_layout_weapon_buy_buttons.m_name="m_layout_weapon_buy_buttons";
        m_layout_weapon_buy_buttons.width_mode = UGUI_Component.ESizeMode.eWrap;
        m_layout_weapon_buy_buttons.height_mode = UGUI_Component.ESizeMode.eWrap;
        // The row wraps to its two buttons with 20 units between them and is centred inside
        // m_layout_weapon_buy.
        m_layout_weapon_buy_buttons.gaps = 20;
        m_layout_weapon_buy_buttons.auto_layout = UGUI_Component.EPositioning.eCenter;

        m_layout_weapon_buy.addWeight(m_layout_weapon_buy_buttons, 2);
        m_weapon_buy_silver = new UGUI_ButtonGreenMedium();
        m_layout_weapon_buy_buttons.addChild(m_weapon_buy_silver);
        m_weapon_buy_silver.m_name="m_weapon_buy_silver";
        m_weapon_buy_silver.width = 188;
        m_weapon_buy_silver.height = 60;
        m_weapon_buy_silver.padding_left = 12;
        m_weapon_buy_silver.padding_right = 12;
        m_weapon_buy_silver.padding_top = 0;
        m_weapon_buy_silver.padding_bottom = 0;
        // The caption comes from the localisation lookup with the key "button.buy"; the gold
        // button uses the same key, so both buttons show the same caption.
        m_weapon_buy_silver.text = Model.Common.GetText("button.buy", null);
        m_weapon_buy_silver.text_horizontal_alignment = UGUI_Component.EPositioning.eTop;
        m_weapon_buy_silver.rich_text = false;
        m_weapon_buy_silver.font_name = "arial_bold";
        m_weapon_buy_silver.font_size = 26;
        m_weapon_buy_silver.font_style = FontStyle.Normal;
            // The coin icon is drawn inside the button using a rule of eBottom horizontally and
            // centre vertically. The -12 x offset matches the button's 12-unit padding.
            m_weapon_buy_silver.addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/shop/shop_item_button_buy_coins"), 
               m_rectangle = new Rect(-12,0,27,20),
              m_rule_h = UGUI_Component.EPositioning.eBottom, m_rule_v = UGUI_Component.EPositioning.eCenter}, false);
          m_weapon_buy_silver_amount = new UGUI_Label();
        m_weapon_buy_silver.addChild(m_weapon_buy_silver_amount);
        m_weapon_buy_silver_amount.m_name="m_weapon_buy_silver_amount";
        m_weapon_buy_silver_amount.percent_width = 100;
        m_weapon_buy_silver_amount.percent_height = 100;
        m_weapon_buy_silver_amount.padding_left = 0;
        // The right padding of 35 keeps the price text away from the icon side. The gold label
        // uses 43, and the extra 8 matches the banknote icon being 8 wider than the coin icon (35
        // against 27).
        m_weapon_buy_silver_amount.padding_right = 35;
        m_weapon_buy_silver_amount.padding_top = 0;
        m_weapon_buy_silver_amount.padding_bottom = 0;
        // The starting amount is static text; prices must be written into this label at runtime.
        m_weapon_buy_silver_amount.text = "500";
        m_weapon_buy_silver_amount.text_horizontal_alignment = UGUI_Component.EPositioning.eBottom;
        m_weapon_buy_silver_amount.rich_text = false;
        m_weapon_buy_silver_amount.clip_text = false;
        m_weapon_buy_silver_amount.max_lines = 0;
        m_weapon_buy_silver_amount.font_name = "arial_bold";
        m_weapon_buy_silver_amount.font_size = 26;
        m_weapon_buy_silver_amount.font_style = FontStyle.Normal;
        m_weapon_buy_silver_amount.content_color = new Color32(255, 255, 255, 255);
        m_weapon_buy_silver_amount.show_text_shadow = true;
        m_weapon_buy_silver_amount.shadow_color = new Color32(0, 0, 0, 255);
        m_weapon_buy_silver_amount.shadow_offset = new Vector2(1, 1);
        m_weapon_buy_silver_amount.show_text_outline = false;

          m_weapon_buy_gold = new UGUI_ButtonGreenMedium();
        m_layout_weapon_buy_buttons.addChild(m_weapon_buy_gold);
        m_weapon_buy_gold.m_name="m_weapon_buy_gold";
        // This button is 196 wide, 8 more than the silver one's 188, which matches its 8-wider
        // icon.
        m_weapon_buy_gold.width = 196;
        m_weapon_buy_gold.height = 60;
        m_weapon_buy_gold.padding_left = 12;
        m_weapon_buy_gold.padding_right = 12;
        m_weapon_buy_gold.padding_top = 0;
        m_weapon_buy_gold.padding_bottom = 0;
        m_weapon_buy_gold.text = Model.Common.GetText("button.buy", null);
        m_weapon_buy_gold.text_horizontal_alignment = UGUI_Component.EPositioning.eTop;
        m_weapon_buy_gold.rich_text = false;
        m_weapon_buy_gold.font_name = "arial_bold";
        m_weapon_buy_gold.font_size = 26;
        m_weapon_buy_gold.font_style = FontStyle.Normal;
            // The banknote icon uses the same -12 offset and the same rules as the coin icon, in a
            // larger 35 by 26 rectangle.
            m_weapon_buy_gold.addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/shop/shop_item_button_buy_banknotes"), 
               m_rectangle = new Rect(-12,0,35,26),
              m_rule_h = UGUI_Component.EPositioning.eBottom, m_rule_v = UGUI_Component.EPositioning.eCenter}, false);
          m_weapon_buy_gold_amount = new UGUI_Label();
        m_weapon_buy_gold.addChild(m_weapon_buy_gold_amount);
        m_weapon_buy_gold_amount.m_name="m_weapon_buy_gold_amount";
        m_weapon_buy_gold_amount.percent_width = 100;
        m_weapon_buy_gold_amount.percent_height = 100;
        m_weapon_buy_gold_amount.padding_left = 0;
        m_weapon_buy_gold_amount.padding_right = 43;
        m_weapon_buy_gold_amount.padding_top = 0;
        m_weapon_buy_gold_amount.padding_bottom = 0;
        // It starts with the same static amount as the silver label and is likewise meant to be
        // overwritten.
        m_weapon_buy_gold_amount.text = "500";
        m_weapon_buy_gold_amount.text_horizontal_alignment = UGUI_Component.EPositioning.eBottom;
        m_weapon_buy_gold_amount.rich_text = false;
        m_weapon_buy_gold_amount.clip_text = false;
        m_weapon_buy_gold_amount.max_lines = 0;
        m_weapon_buy_gold_amount.font_name = "arial_bold";
        m_weapon_buy_gold_amount.font_size = 26;
        m_weapon_buy_gold_amount.font_style = FontStyle.Normal;
        m_weapon_buy_gold_amount.content_color = new Color32(255, 255, 255, 255);
        m_weapon_buy_gold_amount.show_text_shadow = true;
        m_weapon_buy_gold_amount.shadow_color = new Color32(0, 0, 0, 255);
        m_weapon_buy_gold_amount.shadow_offset = new Vector2(1, 1);
        m_weapon_buy_gold_amount.show_text_outline = false;

          // The continue button is a direct child of m_layout_main, so it stays outside the
          // upgrades box and is unaffected by that box's weights.
          m_button_continue = new UGUI_ButtonNext();
        m_layout_main.addChild(m_button_continue);
        m_button_continue.m_name="m_button_continue";
        m_button_continue.width = 185;
        m_button_continue.height = 55;
        m_button_continue.padding_left = 0;
        // The right-only padding of 26 shifts the centred caption away from one side of the
        // button.
        m_button_continue.padding_right = 26;
        m_button_continue.padding_top = 0;
        m_button_continue.padding_bottom = 0;
        // Its caption is looked up under the key "weapon.upgrade.continue"; the shortcut label
        // uses "weapon.upgrade.shortcut".
        m_button_continue.text = Model.Common.GetText("weapon.upgrade.continue", null);
        m_button_continue.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
        m_button_continue.rich_text = false;
        m_button_continue.font_name = "arial_bold";
        m_button_continue.font_size = 26;
        m_button_continue.font_style = FontStyle.Normal;

        // An eRight/eBottom rule with -15 offsets anchors the button, mirroring the 15/-15 offsets
        // of m_vbox_upgrades.
        m_layout_main.addRule(m_button_continue, new UGUI_RelativeLayout.RuleDescription(){h_rule=UGUI_Component.EPositioning.eRight, v_rule=UGUI_Component.EPositioning.eBottom, h_param=-15, v_param=-15});
          m_shortcut_layout = new UGUI_HBox();
        m_layout_main.addChild(m_shortcut_layout);
        m_shortcut_layout.m_name="m_shortcut_layout";
        m_shortcut_layout.width_mode = UGUI_Component.ESizeMode.eWrap;
        m_shortcut_layout.height_mode = UGUI_Component.ESizeMode.eWrap;
        m_shortcut_layout.gaps = 8;
        // A wrap-sized row with 8-unit gaps places the label and the hot key view side by side and
        // centres them.
        m_shortcut_layout.auto_layout = UGUI_Component.EPositioning.eCenter;

        // The top offset of 112 places this row below the weapon row, which uses an offset of 66
        // and has a height of 40.
        m_layout_main.addRule(m_shortcut_layout, new UGUI_RelativeLayout.RuleDescription(){h_rule=UGUI_Component.EPositioning.eCenter, v_rule=UGUI_Component.EPositioning.eTop, h_param=0, v_param=112});
          m_shortcut_label = new UGUI_Label();
        m_shortcut_layout.addChild(m_shortcut_label);
        m_shortcut_label.m_name="m_shortcut_label";
        m_shortcut_label.width_mode = UGUI_Component.ESizeMode.eWrap;
        m_shortcut_label.height_mode = UGUI_Component.ESizeMode.eWrap;
        m_shortcut_label.text = Model.Common.GetText("weapon.upgrade.shortcut", null);
        m_shortcut_label.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
        m_shortcut_label.rich_text = false;
        m_shortcut_label.font_name = "arial_bold";
        m_shortcut_label.font_size = 14;
        m_shortcut_label.font_style = FontStyle.Normal;
        m_shortcut_label.content_color = new Color32(255, 255, 255, 255);
        m_shortcut_label.show_text_shadow = true;
        m_shortcut_label.shadow_color = new Color32(31, 31, 31, 255);
        m_shortcut_label.shadow_offset = new Vector2(1, 1);
        m_shortcut_label.show_text_outline = false;

          // Only the name is assigned here, so the size and content of this view come from
          // UGUI_ViewHotKey itself or from later code.
          m_shortcut_name = new UGUI_ViewHotKey();
        m_shortcut_layout.addChild(m_shortcut_name);
        m_shortcut_name.m_name="m_shortcut_name";
    }
    
    
   /// <summary>
   /// Called once from createChildren, after base setup and before any child exists. The body is
   /// empty, so the constructed tree depends only on createChildren.
   /// </summary>
   private void decorateMe()
   {    
   }

}

//-- class end ------------------------------------------------------

}
