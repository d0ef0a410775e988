/*
 * Adds a click handler to the inherited map button and reports it to the callback given at
 * construction, as a SHOW_MAP action. Of the three action types, only SHOW_MAP is sent from here.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	internal class UGUI_ViewHouseMockup : UGUI_HouseMockup
	{
		public class UserAction
		{
			public enum EType
			{
				SHOW_SHOP,
				SHOW_MAP,
				SHOW_RANKING
			}

			public UGUI_ViewHouseMockup.UserAction.EType m_type;
		}

		public delegate void OnUserAction(UGUI_ViewHouseMockup.UserAction action);

		private UGUI_ViewHouseMockup.OnUserAction m_callbackOnUserAction;

		public UGUI_ViewHouseMockup(UGUI_ViewHouseMockup.OnUserAction callbackOnUserAction)
		{
			// Draw order 1000 places the view above siblings with a lower order.
			this.zet_order = 1000;
			this.m_callbackOnUserAction = callbackOnUserAction;
		}

		public override void createChildren()
		{
			base.createChildren();
			this.m_button_show_map.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(this.onClickMap));
		}

		private void onClickMap(UGUI_Event ev)
		{
			// With no callback, a map click is ignored.
			if (this.m_callbackOnUserAction != null)
			{
				UGUI_ViewHouseMockup.UserAction userAction = new UGUI_ViewHouseMockup.UserAction();
				userAction.m_type = UGUI_ViewHouseMockup.UserAction.EType.SHOW_MAP;
				this.m_callbackOnUserAction(userAction);
			}
		}
	}
}
