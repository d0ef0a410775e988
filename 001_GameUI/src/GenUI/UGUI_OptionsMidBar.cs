/*
 * Wraps a back-to-game button in a full-width layout with a wrap height mode and centers the
 * button inside it. If the bar's parent is a UGUI_RelativeLayout, it then registers a centering
 * rule for the bar itself on that parent with v_param 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UGUI;

namespace GenUI {
	public class UGUI_OptionsMidBar : UGUI_RelativeLayout {
        //elements
        public GameUI.UGUI_ButtonBackToGame m_btnBackToGame;

        public UGUI_OptionsMidBar() {
			// The bar names itself here, while the button's name is set in createChildren.
			m_name = "m_midWrapper";
			x = 900;
			y = 189;
			percent_width = 100;
			height_mode = ESizeMode.eWrap;

		}

		public override void createChildren() {
			base.createChildren();

			// decorateMe
			decorateMe();
			//mylayout m_btnBackToGame
			m_btnBackToGame = new GameUI.UGUI_ButtonBackToGame();
			addChild(m_btnBackToGame);
			m_btnBackToGame.m_name = "m_btnBackToGame";
			addRule(
				m_btnBackToGame,
				new RuleDescription() {
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eCenter,
					h_param = 0,
					v_param = 0
				}
			);
			// m_parent is read at the end of createChildren. If the parent is not a
			// UGUI_RelativeLayout, or is null, no rule is added, and the constructor's x of 900
			// and y of 189 are the only placement set here.
			UGUI_RelativeLayout rp1 = m_parent as UGUI_RelativeLayout;
			if (rp1 != null) {
				rp1.addRule(
					this,
					new RuleDescription() {
						h_rule = EPositioning.eCenter,
						v_rule = EPositioning.eCenter,
						h_param = 0,
						v_param = 2
					}
				);
			}
		}

		void decorateMe() {
		}
    }
}
