/*
 * Adds click handling to the received-gift popup: after the base builds its children, a click on
 * the give-back button reaches actionListener as a GIVE_BACK action, if a listener is set.
 */
using UGUI;

namespace GameUI {
	public class UGUI_ViewGiftReceived: UGUI_GiftReceived {
		
		public class UserAction {
			public enum EAction {
				GIVE_BACK,
			}
			
			public EAction action;
			
			public UserAction(EAction action) {
				this.action = action;
			}
		}
		
		public delegate void OnUserAction(UserAction action);
		
		public OnUserAction actionListener;
		
		public override void createChildren() {
			base.createChildren();
			
			m_button_give_back.addEventListener(UGUI_Event.EType.eClick, delegate(UGUI_Event ev) {
				if (actionListener != null) {
					actionListener(new UserAction(UserAction.EAction.GIVE_BACK));
				}
			});
		}
	}
}
