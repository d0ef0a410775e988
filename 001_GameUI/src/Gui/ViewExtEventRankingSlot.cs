/*
 * Row in the event ranking list, loaded from the extEventRankingSlot prefab under the given
 * parent. One constructor builds a placeholder that shows only a place number and zero points,
 * with the weapon and player button hidden. The other fills the place, profile, points and
 * favourite weapon from a ranking entry, and it highlights the row when the portal id matches the
 * local player. Both constructors send the next button as SHOW_RANKING_REWARDS for the event. Only
 * the filled row sends the player button as PROFILE with that player's id.
 */
using System;
using UnityEngine;
using Model;


namespace Gui
{
    public class ViewExtEventRankingSlot : ViewBase<ConnectorExtEventRankingSlot>
    {
        private Action<ViewExtEvent.UserAction> onUserAction;
        private ExtEvents.ExtEvent eventModel;
		/// <summary>
		/// Set only by the filled constructor, which is also the only one that attaches
		/// onPlayerClick.
		/// </summary>
		private Rankings.PositionScore score;

        public ViewExtEventRankingSlot(int position, Transform parent, Action<ViewExtEvent.UserAction> onUserAction, ExtEvents.ExtEvent ev)
            : base("GUI/ExtEvents/extEventRankingSlot", GuiUtils.SortLayer.MAIN, parent)
        {
            eventModel = ev;
            this.onUserAction = onUserAction;
            connector.place.text = position.ToString();
			connector.nextButton.onClick.AddListener(onNextClick);
			connector.points.text = "0";
			connector.weapon.gameObject.SetActive(false);
			connector.playerButton.gameObject.SetActive(false);
        }

		public ViewExtEventRankingSlot(Rankings.PositionScore positionScore, Transform parent, 
		                               Action<ViewExtEvent.UserAction> onUserAction, ExtEvents.ExtEvent ev)
			: base("GUI/ExtEvents/extEventRankingSlot", GuiUtils.SortLayer.MAIN, parent)
		{
			eventModel = ev;
            score = positionScore;
			this.onUserAction = onUserAction;
			connector.place.text = positionScore.position.ToString();
			connector.profileComponent.load(positionScore.profile);
			connector.points.text = positionScore.ScoreValue.ToString();
			connector.weapon.path = positionScore.favoriteWeapon.getPathToIconSlot();
			connector.nextButton.onClick.AddListener(onNextClick);
			connector.playerButton.onClick.AddListener(onPlayerClick);

			if (Model.PlayerInfo.Get.profile.PortalId == positionScore.profile.PortalId)
			{
				foreach (var o in connector.bgSelected)
				{
					o.SetActive(true);
				}
			}
		}


		private void onPlayerClick()
		{
			onUserAction(new ViewExtEvent.UserAction(ViewExtEvent.UserAction.EAction.PROFILE){playerId = score.profile.PortalId});
		}

		private void onNextClick()
		{
			onUserAction(new ViewExtEvent.UserAction(ViewExtEvent.UserAction.EAction.SHOW_RANKING_REWARDS){eventId = eventModel.eventId});
        }
    }
}
