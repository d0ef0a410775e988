/*
 * Small text-entry layout, 250 by 200, holding a tall text field, an OK button and a small close
 * button, all at fixed offsets. Clicks go to the virtual onClickOk and onClickClose, which are
 * empty here and are overridden by GetStringController. createChildren builds the children and,
 * when the parent is a relative layout, registers a centring rule for the view itself.
 */
using UGUI;
using UnityEngine;

namespace GUIEditor
{
    public class GetStringView : UGUI_RelativeLayout
    {
        public UGUI_TextField m_text;
        public UGUI_Button m_ok_button;
        public UGUI_Button m_close_button;

        public GetStringView()
        {
            // Fixed starting position; the parent's centring rule, if one is added, places the
            // view relative to the parent instead.
            x = 433;
            y = 182;
            width_mode = ESizeMode.eExplicit;
            height_mode = ESizeMode.eExplicit;
            width = 250;
            height = 200;
            zet_order = 1000;
        }

        public override void createChildren()
        {
            base.createChildren();

            decorateMe();

            m_text = new UGUI_TextField();
            m_text.x = 6;
            m_text.y = 22;
            m_text.width_mode = ESizeMode.ePercentage;
            m_text.height_mode = ESizeMode.eExplicit;
            m_text.percent_width = 95;
            // The field covers the top part of the view: from y 22 down to 142, just above the OK
            // button at y 144.
            m_text.height = 120;
            addChild(m_text);

            m_ok_button = new UGUI_Button();
            // The OK button spans x 72 to 172 and y 144 to 194, inside the 250 by 200 view.
            m_ok_button.x = 72;
            m_ok_button.y = 144;
            m_ok_button.width_mode = ESizeMode.eExplicit;
            m_ok_button.height_mode = ESizeMode.eExplicit;
            m_ok_button.width = 100;
            m_ok_button.height = 50;
            m_ok_button.text = "OK";
            addChild(m_ok_button);
            m_ok_button.addEventListener(UGUI_Event.EType.eClick, delegate(UGUI_Event ev) { onClickOk(ev); });

            m_close_button = new UGUI_Button();
            // At x 225 with width 20 the close button ends at 245, which leaves 5 to the right
            // edge.
            m_close_button.x = 225;
            m_close_button.y = 1;
            m_close_button.width_mode = ESizeMode.eExplicit;
            m_close_button.height_mode = ESizeMode.eExplicit;
            m_close_button.width = 20;
            m_close_button.height = 20;
            m_close_button.text = "X";
            addChild(m_close_button);
            m_close_button.addEventListener(UGUI_Event.EType.eClick, delegate(UGUI_Event ev) { onClickClose(ev); });

            // The view is centred in its parent with offsets 33 and -18, and only when the parent
            // is a relative layout at the time createChildren runs.
            if (m_parent as UGUI_RelativeLayout != null)
            {
                (m_parent as UGUI_RelativeLayout).addRule(this, new UGUI_RelativeLayout.RuleDescription(){
                    h_rule = EPositioning.eCenter,
                    v_rule = EPositioning.eCenter,
                    h_param = 33,
                    v_param = -18
                });
            }
        }

        /// <summary>
        /// Empty hook, called before the children are added.
        /// </summary>
        private void decorateMe()
        {
            
        }

        protected virtual void onClickOk(UGUI_Event ugui_event)
        {
            
        }

        protected virtual void onClickClose(UGUI_Event ugui_event)
        {
            
        }
    }
}
