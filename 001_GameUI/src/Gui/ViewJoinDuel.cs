/*
 * Shows the join-duel waiting screen with a status text and a quit button. The quit button reports
 * back through the OnUserAction callback.
 */
using Duels;
using Model;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Gui
{
	public class ViewJoinDuel : ViewBase<ConnectorJoinDuel>
	{
		public OnUserAction onUserAction;
		
		public ViewJoinDuel(OnUserAction onUserAction) :
			base("GUI/Duels/JoinDuel", GuiUtils.SortLayer.MAIN, null)
		{
			this.onUserAction = onUserAction;
			
			// The lambda reads the public field when the click happens, so assigning a new
			// callback later still takes effect.
			connector.buttonQuit.onClick.AddListener(()=>{
				if (this.onUserAction!= null) {
					this.onUserAction(new UserAction(UserAction.EAction.CLICK_QUIT));
				}
			});
		}
		
		public string textStatus
		{
			get { return connector.status.text; }
			set { connector.status.text = value; }
		}

		public class UserAction
		{
			
			public enum EAction
			{
				CLICK_QUIT
			}

			public EAction action;
			
			public UserAction(EAction action) 
			{
				this.action = action;
			}
		}

		public delegate void OnUserAction(UserAction action);
		
	}   /* class JoinDuel */

} /* namespace Gui */
