/*
 * Builds a fixed-width vertical column: a window background with 9-unit borders, a compact player
 * panel at the top, and four cup sections that each show a title over gold, silver and bronze
 * counters. The constructor sets the column's geometry. createChildren then calls the base, draws
 * the background through decorateMe, and adds each child with a weight. The spacer weights fall
 * between the section weights, so the ten values run 0, 5, 20, 25, 40, 45, 60, 65, 80, 85 from the
 * player panel to the last spacer.
 */
using UnityEngine;
using SimpleGraphics;
using UGUI;
using GameUI;

namespace GameUI
{
    public class UGUI_CupsListLayout : UGUI_VBox
    {
        public UGUI_PlayerInfoSmall m_player_info;
        public UGUI_DescriptionAndThreeCups m_layout_championship_species;
        public UGUI_DescriptionAndThreeCups m_layout_championship_locations;
        public UGUI_DescriptionAndThreeCups m_layout_ranking_species;
        public UGUI_DescriptionAndThreeCups m_layout_ranking_locations;

        public UGUI_Spacer m_spacer_1;
        public UGUI_Spacer m_spacer_2;
        public UGUI_Spacer m_spacer_3;
        public UGUI_Spacer m_spacer_4;
        public UGUI_Spacer m_spacer_5;

        public UGUI_CupsListLayout()
        {
			// An x of -10 is padding_left negated. The 315 width minus 10 left and 10 right
			// padding leaves 295 for content, which fits the 290-wide player panel sized in
			// createChildren.
			x = -10;
			y = 0;
            width = 315;
			percent_height=100;
            padding_left = 10;
            padding_right = 10;
            padding_top = 80;
            padding_bottom = 10;
			gaps=10;
			auto_layout = EPositioning.eCenter;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();

            // create child components from specification
            m_player_info = new UGUI_PlayerInfoSmall();
            addChild(m_player_info);
            m_player_info.m_name = "m_player_info";
            // These assignments run after UGUI_PlayerInfoSmall's constructor, so its own 256 x 70
            // size becomes 290 x 70 here.
            m_player_info.width = 290;
            m_player_info.height = 70;
            addWeight(m_player_info,0);

            m_layout_championship_species = new UGUI_DescriptionAndThreeCups();
            addChild(m_layout_championship_species);
            m_layout_championship_species.m_name = "m_layout_championship_species";
            // No size is set on the four sections here, so each keeps the 298 x 140 from its own
            // constructor. That is 3 units wider than the 295 left inside the padding.
            addWeight(m_layout_championship_species,20);

            m_layout_championship_locations = new UGUI_DescriptionAndThreeCups();
            addChild(m_layout_championship_locations);
            m_layout_championship_locations.m_name = "m_layout_championship_locations";
            addWeight(m_layout_championship_locations,40);

            m_layout_ranking_species = new UGUI_DescriptionAndThreeCups();
            addChild(m_layout_ranking_species);
            m_layout_ranking_species.m_name = "m_layout_ranking_species";
            addWeight(m_layout_ranking_species,60);

            m_layout_ranking_locations = new UGUI_DescriptionAndThreeCups();
            addChild(m_layout_ranking_locations);
            m_layout_ranking_locations.m_name = "m_layout_ranking_locations";
            addWeight(m_layout_ranking_locations,80);

            m_spacer_1 = new UGUI_Spacer();
            addChild(m_spacer_1);
            m_spacer_1.m_name = "m_spacer_1";
            // Each spacer's weight is 5 above the section weight it follows: 5 after 0, 25 after
            // 20, 45 after 40, 65 after 60 and 85 after 80.
            addWeight(m_spacer_1,5);

            m_spacer_2 = new UGUI_Spacer();
            addChild(m_spacer_2);
            m_spacer_2.m_name = "m_spacer_2";
            addWeight(m_spacer_2,25);

            m_spacer_3 = new UGUI_Spacer();
            addChild(m_spacer_3);
            m_spacer_3.m_name = "m_spacer_3";
            addWeight(m_spacer_3,45);

            m_spacer_4 = new UGUI_Spacer();
            addChild(m_spacer_4);
            m_spacer_4.m_name = "m_spacer_4";
            addWeight(m_spacer_4,65);

            m_spacer_5 = new UGUI_Spacer();
            addChild(m_spacer_5);
            m_spacer_5.m_name = "m_spacer_5";
            addWeight(m_spacer_5,85);
        }

        private void decorateMe()
        {
            // decorate me

            UGUI_DisplayElement3x3Bitmap de = new UGUI_DisplayElement3x3Bitmap();
            de.m_state = string.Empty;
            de.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
            // The background samples a 256 x 256 region of the window texture.
            de.m_rectangle = new Rect(0, 0, 256, 256);
            de.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            de.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            // These four constants of 9 set the edge bands of the 3 x 3 slicing. With tiling off
            // on both axes and percentage sizing, the corners keep 9 units while the middle is
            // stretched to the component's size.
            de.const_left = 9;
            de.const_right = 9;
            de.const_top = 9;
            de.const_bottom = 9;
            de.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
            de.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
            de.horizontal_tiling = false;
            de.vertical_tiling = false;
            addDisplayElement(de, false);

        }
    }
}
