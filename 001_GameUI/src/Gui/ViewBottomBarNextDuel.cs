/*
 * Loads the next-duel bottom bar prefab on the top bar layer. Clicks on its next button become a
 * CLICK_NEXT UserAction, which is passed to the onUserAction delegate.
 */
using UnityEngine;

namespace Gui
{
	public class ViewBottomBarNextDuel: ViewBase<ConnectorBottomBarNextDuel>
	{
		public delegate void OnUserAction(UserAction action);
        public OnUserAction onUserAction;

        public ViewBottomBarNextDuel(OnUserAction onUserAction): 
		base ("GUI/Duels/BottomBarNextDuel", GuiUtils.SortLayer.TOP_BAR)
        {
            this.onUserAction = onUserAction;
            this.connector.buttonNext.onClick.AddListener
            (() =>
                {
                    // The delegate is read when the click happens, so replacing or clearing
                    // onUserAction later takes effect. A null delegate drops the click.
                    if (this.onUserAction != null)
                        this.onUserAction(new UserAction(UserAction.EAction.CLICK_NEXT));
                }
            );
        }

        public float width()
        {
            // Returns the width of the next button's RectTransform, not of the whole bar.
            return (this.connector.buttonNext.transform as RectTransform).GetWidth();
        }

        /* Propagated User Actions */

        public class UserAction
        {
            public enum EAction
            {
                CLICK_NEXT
            }
            public EAction action;

            public UserAction(EAction action)
            {
                this.action = action;
            }
        }
	}
}
