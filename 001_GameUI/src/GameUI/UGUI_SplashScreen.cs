/*
 * Builds the fixed widget tree of a full-screen splash view in one pass of createChildren. It
 * creates two stretched backdrops and a centred container that holds a delayed-loading splash
 * picture, a bottom description strip, a progress bar, a press-to-continue strip and a corner
 * logo, plus two full-size game logos on the root itself. Each child is created, added to its
 * parent, sized and then placed by a RuleDescription registered on that same parent, and the code
 * always adds a child before registering its rule. All widgets are public fields, which lets
 * UGUI_ViewSplashScreen switch their visibility and text after construction.
 */
using UGUI;
using SimpleGraphics;
using static Easing;
using UnityEngine;

namespace GameUI
{
    public class UGUI_SplashScreen : UGUI_RelativeLayout
    {

        public UGUI_Icon m_splash_background_light;
        public UGUI_Icon m_splash_background_dark;
        public UGUI_RelativeLayout m_splash_container;
        public UGUI_Icon m_game_logo_eng;
        public UGUI_Icon m_game_logo_ru;
        public UGUI_Label m_bottom_description_label;
        public UGUI_DelayedIcon m_splash_icon;
        public UGUI_RelativeLayout m_bottom_description_bg;
        public UGUI_SplashProgressBar m_bottom_progressbar;
        public UGUI_RelativeLayout m_press_to_continue_bar;
        public UGUI_Icon m_lets_hunt_logo;
        public UGUI_RelativeLayout m_press_to_continue_layout;
        public UGUI_Label m_press_to_continue_label_top;
        public UGUI_Label m_press_to_continue_label_bottom;
        public UGUI_Icon m_press_to_continue_decorator;
    
        /// <summary>
        /// Fills the whole of its parent in both directions; centring inside that parent is only
        /// registered at the end of createChildren.
        /// </summary>
        public UGUI_SplashScreen()
        {
            this.percent_width = 100;
            this.percent_height = 100;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
            // Light and dark backdrops both cover the root, each stretched from a single texture;
            // both start visible here, and UGUI_ViewSplashScreen hides one of them according to
            // its mode.
            m_splash_background_light = new UGUI_Icon();
            addChild(m_splash_background_light);
            m_splash_background_light.m_name = "m_splash_background_light";
            m_splash_background_light.percent_width = 100;
            m_splash_background_light.percent_height = 100;
            m_splash_background_light.icon_data = new IconData {
                                                                    m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/splash/splash_pixel"),
                                                                    m_uv = IconData.RECT_STANDARD,
                                                                    m_name = "GUI_Elements/splash/splash_pixel"
                                                                };
            m_splash_background_light.mode = UGUI_Icon.EMode.eStretch;
            m_splash_background_dark = new UGUI_Icon();
            addChild(m_splash_background_dark);
            m_splash_background_dark.m_name = "m_splash_background_dark";
            m_splash_background_dark.percent_width = 100;
            m_splash_background_dark.percent_height = 100;
            m_splash_background_dark.icon_data = new IconData {
                                                                  m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/splash/splash_pixel_black"),
                                                                  m_uv = IconData.RECT_STANDARD,
                                                                  m_name = "GUI_Elements/splash/splash_pixel_black"
                                                              };
            m_splash_background_dark.mode = UGUI_Icon.EMode.eStretch;
            // Full-size container centred on the root; every picture, strip and bar below, except
            // the two game logos, is placed by rules on this container, whose width
            // UGUI_ViewSplashScreen.onResize may later narrow to the splash picture's width.
            m_splash_container = new UGUI_RelativeLayout();
            addChild(m_splash_container);
            m_splash_container.m_name = "m_splash_container";
            m_splash_container.percent_width = 100;
            m_splash_container.percent_height = 100;
            addRule(m_splash_container, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0 });
            // UGUI_DelayedIcon starts with the splash_no_text texture, and the subclass later
            // assigns its path from SplashScreenInfo.pathInAssetBundle; eExpand is the mode whose
            // computed rect onResize reads back through calculateIconRect.
            m_splash_icon = new UGUI_DelayedIcon();
            m_splash_container.addChild(m_splash_icon);
            m_splash_icon.m_name = "m_splash_icon";
            m_splash_icon.percent_width = 100;
            m_splash_icon.percent_height = 100;
            m_splash_icon.icon_data = new IconData {
                                                       m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/splash/splash_no_text"),
                                                       m_uv = IconData.RECT_STANDARD,
                                                       m_name = "GUI_Elements/splash/splash_no_text"
                                                   };
            m_splash_icon.mode = UGUI_Icon.EMode.eExpand;
            // Description strip spans the full container width at a fixed 70 units high; its
            // resizable bitmap background matches that size, 100 percent wide in percentage mode
            // and 70 in explicit mode, anchored bottom-centre.
            m_bottom_description_bg = new UGUI_RelativeLayout();
            m_splash_container.addChild(m_bottom_description_bg);
            m_bottom_description_bg.m_name = "m_bottom_description_bg";
            m_bottom_description_bg.percent_width = 100;
            m_bottom_description_bg.height = 70;

            
            m_bottom_description_bg.addDisplayElement(new UGUI_DisplayElementResizableBitmap(){
                    m_state = string.Empty, 
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/splash/splash_progressbar_description_bg"),
                    m_rectangle = new Rect(0,0,100,70),
                    m_rule_h = EPositioning.eCenter,  
                    m_rule_v = EPositioning.eBottom, 
                    m_width_mode = ESizeMode.ePercentage, 
                    m_height_mode = ESizeMode.eExplicit,
                    horizontal_tiling = false,
                    vertical_tiling = false
                    }, false);
            // The -50 vertical parameter offsets the strip from the container's bottom edge, where
            // the progress bar is anchored with 0.
            m_splash_container.addRule(m_bottom_description_bg, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = -50 });
            // The label takes 75 percent of the strip's width and is centred by the rule below,
            // leaving (100 - 75) / 2 = 12.5 percent of the width free on each side.
            m_bottom_description_label = new UGUI_Label();
            m_bottom_description_bg.addChild(m_bottom_description_label);
            m_bottom_description_label.m_name = "m_bottom_description_label";
            m_bottom_description_label.percent_width = 75;
            m_bottom_description_label.percent_height = 100;
            // Fixed default text; UGUI_ViewSplashScreen.commitProperties overwrites it with
            // SplashScreenInfo.description, or with an empty string when that info is null.
            m_bottom_description_label.text = "Polując na zwierzęta, pamiętaj, że możesz trafić w czułe punkty, takie jak głowa, serce czy płuca. Zadasz wtedy więcej obrażeń.";
            m_bottom_description_label.text_horizontal_alignment = EPositioning.eCenter;
            m_bottom_description_label.rich_text = false;
            m_bottom_description_label.clip_text = false;
            // max_lines 0 combined with clip_text false leaves the text free to wrap inside the
            // label's 75 percent width.
            m_bottom_description_label.max_lines = 0;
            m_bottom_description_label.font_name = "Arial";
            m_bottom_description_label.font_size = 14;
            m_bottom_description_label.font_style = FontStyle.Normal;
            m_bottom_description_label.content_color = new Color32(188, 177, 156, 255);
            m_bottom_description_label.show_text_shadow = false;
            m_bottom_description_label.shadow_color = new Color32(0, 0, 0, 255);
            m_bottom_description_label.shadow_offset = new Vector2 { x = 0, y = 0 };
            m_bottom_description_label.show_text_outline = false;
            m_bottom_description_bg.addRule(m_bottom_description_label, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0 });
            // The progress bar is its own widget type; UGUI_ViewSplashScreen drives its inner
            // m_progressbar and percentage label. Its zet_order of 100 is the highest value set in
            // this view, against 1 for the press-to-continue strip.
            m_bottom_progressbar = new UGUI_SplashProgressBar();
            m_splash_container.addChild(m_bottom_progressbar);
            m_bottom_progressbar.m_name = "m_bottom_progressbar";
            m_bottom_progressbar.zet_order = 100;
            m_splash_container.addRule(m_bottom_progressbar, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eBottom, v_rule = EPositioning.eBottom, h_param = 0, v_param = 0 });
            // Press-to-continue strip: full width, 86 units high, with the same splash_pixel
            // texture as the light backdrop as its background; UGUI_ViewSplashScreen hides it at
            // creation and shows it from showAndAnimatePressToContinueBar.
            m_press_to_continue_bar = new UGUI_RelativeLayout();
            m_splash_container.addChild(m_press_to_continue_bar);
            m_press_to_continue_bar.m_name = "m_press_to_continue_bar";
            m_press_to_continue_bar.percent_width = 100;
            m_press_to_continue_bar.height = 86;
            m_press_to_continue_bar.zet_order = 1;
            m_press_to_continue_bar.addDisplayElement(new UGUI_DisplayElementResizableBitmap(){
                    m_state = string.Empty, 
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/splash/splash_pixel"),
                    m_rectangle = new Rect(0,0,2,2),
                    m_rule_h = EPositioning.eAbsolute,  
                    m_rule_v = EPositioning.eAbsolute, 
                    m_width_mode = ESizeMode.ePercentage, 
                    m_height_mode = ESizeMode.ePercentage,
                    horizontal_tiling = false,
                    vertical_tiling = false
                    }, false);
            // Anchored bottom-centre with a vertical parameter of -120, a larger offset than the
            // description strip's -50.
            m_splash_container.addRule(m_press_to_continue_bar, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = -120 });
            // The inner layout fills the strip and holds both labels and the decorator, so the
            // subclass's colour animator has one target that covers all three.
            m_press_to_continue_layout = new UGUI_RelativeLayout();
            m_press_to_continue_bar.addChild(m_press_to_continue_layout);
            m_press_to_continue_layout.m_name = "m_press_to_continue_layout";
            m_press_to_continue_layout.percent_width = 100;
            m_press_to_continue_layout.percent_height = 100;
            m_press_to_continue_label_top = new UGUI_Label();
            m_press_to_continue_layout.addChild(m_press_to_continue_label_top);
            m_press_to_continue_label_top.m_name = "m_press_to_continue_label_top";
            // Both label texts are localisation keys; showAndAnimatePressToContinueBar replaces
            // them with Model.Common.GetText results when the strip is shown.
            m_press_to_continue_label_top.text = "splash.screen.press.any.button";
            m_press_to_continue_label_top.text_horizontal_alignment = EPositioning.eCenter;
            m_press_to_continue_label_top.rich_text = false;
            m_press_to_continue_label_top.clip_text = false;
            m_press_to_continue_label_top.max_lines = 0;
            m_press_to_continue_label_top.font_name = "BebasNeue";
            m_press_to_continue_label_top.font_size = 32;
            m_press_to_continue_label_top.font_style = FontStyle.Normal;
            m_press_to_continue_label_top.content_color = new Color32(98, 84, 73, 255);
            m_press_to_continue_label_top.show_text_shadow = false;
            m_press_to_continue_label_top.shadow_color = new Color32(0, 0, 0, 255);
            m_press_to_continue_label_top.shadow_offset = new Vector2 { x = 0, y = 0 };
            m_press_to_continue_label_top.show_text_outline = false;
            // The two lines are stacked: the 32-point top line is centred with a -17 vertical
            // parameter, and the 46-point bottom line is anchored to the top edge with 31, since
            // -(-31) is just 31.
            m_press_to_continue_layout.addRule(m_press_to_continue_label_top, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0, v_param = -17 });
            m_press_to_continue_label_bottom = new UGUI_Label();
            m_press_to_continue_layout.addChild(m_press_to_continue_label_bottom);
            m_press_to_continue_label_bottom.m_name = "m_press_to_continue_label_bottom";
            m_press_to_continue_label_bottom.text = "splash.screen.to.continue";
            m_press_to_continue_label_bottom.text_horizontal_alignment = EPositioning.eCenter;
            m_press_to_continue_label_bottom.rich_text = false;
            m_press_to_continue_label_bottom.clip_text = false;
            m_press_to_continue_label_bottom.max_lines = 0;
            m_press_to_continue_label_bottom.font_name = "BebasNeue";
            m_press_to_continue_label_bottom.font_size = 46;
            m_press_to_continue_label_bottom.font_style = FontStyle.Normal;
            m_press_to_continue_label_bottom.content_color = new Color32(98, 84, 73, 255);
            m_press_to_continue_label_bottom.show_text_shadow = false;
            m_press_to_continue_label_bottom.shadow_color = new Color32(0, 0, 0, 255);
            m_press_to_continue_label_bottom.shadow_offset = new Vector2 { x = 0, y = 0 };
            m_press_to_continue_label_bottom.show_text_outline = false;
            // Both lines share the same colour and have shadow and outline switched off, so they
            // differ only in text, size and anchoring.
            m_press_to_continue_layout.addRule(m_press_to_continue_label_bottom, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = -(-31) });
            m_press_to_continue_decorator = new UGUI_Icon();
            m_press_to_continue_layout.addChild(m_press_to_continue_decorator);
            m_press_to_continue_decorator.m_name = "m_press_to_continue_decorator";
            m_press_to_continue_decorator.icon_data = new IconData 
            {
                                                        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/splash/splash_press_any_button_decoration"),
                                                        m_uv = IconData.RECT_STANDARD,
                                                        m_name = "GUI_Elements/splash/splash_press_any_button_decoration"
                                                    };
            m_press_to_continue_decorator.mode = UGUI_Icon.EMode.eOriginal;
            // The decorator keeps its texture's own size (eOriginal) and is anchored to the
            // strip's right edge with -45, vertically centred.
            m_press_to_continue_layout.addRule(m_press_to_continue_decorator, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = -45, v_param = 0 });
            // Corner logo at original texture size, anchored top-left with offsets 62 and 61;
            // UGUI_ViewSplashScreen hides it in both of its modes.
            m_lets_hunt_logo = new UGUI_Icon();
            m_splash_container.addChild(m_lets_hunt_logo);
            m_lets_hunt_logo.m_name = "m_lets_hunt_logo";
            m_lets_hunt_logo.icon_data = new IconData {
                                                          m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/splash/splash_letshunt_logo"),
                                                          m_uv = IconData.RECT_STANDARD,
                                                          m_name = "GUI_Elements/splash/splash_letshunt_logo"
                                                      };
            m_lets_hunt_logo.mode = UGUI_Icon.EMode.eOriginal;
            m_splash_container.addRule(m_lets_hunt_logo, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 62, v_param = 61 });
            // The two language variants of the game logo are added to the root, not the container,
            // so the container's resized width does not govern them; each fills the root, centred
            // in eExpand mode, and the subclass hides both.
            m_game_logo_eng = new UGUI_Icon();
            addChild(m_game_logo_eng);
            m_game_logo_eng.m_name = "m_game_logo_eng";
            m_game_logo_eng.percent_width = 100;
            m_game_logo_eng.percent_height = 100;
            m_game_logo_eng.icon_data = new IconData {
                                                         m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/splash/loading-screen-logo-eng"),
                                                         m_uv = IconData.RECT_STANDARD,
                                                         m_name = "GUI_Elements/splash/loading-screen-logo-eng"
                                                     };
            m_game_logo_eng.mode = UGUI_Icon.EMode.eExpand;
            addRule(m_game_logo_eng, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0 });
            m_game_logo_ru = new UGUI_Icon();
            addChild(m_game_logo_ru);
            m_game_logo_ru.m_name = "m_game_logo_ru";
            m_game_logo_ru.percent_width = 100;
            m_game_logo_ru.percent_height = 100;
            m_game_logo_ru.icon_data = new IconData {
                                                        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/splash/loading-screen-logo-ru"),
                                                        m_uv = IconData.RECT_STANDARD,
                                                        m_name = "GUI_Elements/splash/loading-screen-logo-ru"
                                                    };
            m_game_logo_ru.mode = UGUI_Icon.EMode.eExpand;
            addRule(m_game_logo_ru, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0 });
            // If the parent is a relative layout at this point, the view also registers a centring
            // rule for itself on it; with any other parent, or none yet, no rule is added.
            var parent = m_parent as UGUI_RelativeLayout;
                if (parent != null)
                {
                    UGUI_RelativeLayout mry_parent = parent;
                    mry_parent.addRule(this, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0 });
                }
        }

        void decorateMe()
        {
        }
    }
}
