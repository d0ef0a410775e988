/*
 * Builds a two-option radio group with wrapped size, 5-unit gaps and eCenter auto layout.
 * createChildren calls the base implementation and the empty decorateMe. It then adds two
 * UGUI_RadioButtonRanking buttons, friends first and all second, and replaces each button's
 * constructor text with a string from Model.Common.GetText.
 */
using System.Xml.Serialization;
using UGUI;
using UnityEngine;
using Model;
using System.CodeDom.Compiler;
using UnityEngine.EventSystems;

namespace GameUI
{
    public class UGUI_RadioGroupRanking : UGUI_RadioGroup
    {
        public UGUI_RadioGroupRanking()
            : base()
        {
            m_name = "m_radio_friends";
            width_mode = ESizeMode.eWrap;
            height_mode = ESizeMode.eWrap;
            gaps = 5f;
            auto_layout = EPositioning.eCenter;
        }

        override public void createChildren()
        {
            base.createChildren();
            decorateMe();
            // Each button keeps its class defaults except name, text, horizontal alignment and
            // rich_text; the alignment and rich_text values set here equal those the button
            // constructor already sets.
            m_radio_friends = new UGUI_RadioButtonRanking();
            addChild(m_radio_friends);
             m_radio_friends.m_name = "m_radio_friends";
             m_radio_friends.text = Model.Common.GetText("ranking.filter.friends.only", null);
             m_radio_friends.text_horizontal_alignment = EPositioning.eCenter;
             m_radio_friends.rich_text = false;
            // The friends button gets weight 0 and the all button weight 1, the same order in
            // which they are added.
            addWeight(m_radio_friends, 0);
            m_radio_all = new UGUI_RadioButtonRanking();
            addChild(m_radio_all);
             m_radio_all.m_name = "m_radio_all";
             m_radio_all.text = Model.Common.GetText("ranking.filter.friends.all", null);
             m_radio_all.text_horizontal_alignment = EPositioning.eCenter;
             m_radio_all.rich_text = false;
            addWeight(m_radio_all, 1);
        }

        // generated UI fields
        public UGUI_RadioButtonRanking m_radio_friends;
        public UGUI_RadioButtonRanking m_radio_all;

        // generated decoration code
        private void decorateMe()
        {
        }
    }
}
