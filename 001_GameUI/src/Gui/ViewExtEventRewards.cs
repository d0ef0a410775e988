/*
 * Ranking-rewards screen for an event. It reuses the championships prizes prefab and a
 * ViewChampionships frame for its title, description and info button. The switch button and bottom
 * bar are hidden. One prize entry is created per ranking reward, in sorted order, with its
 * position, items and random prizes. The info button sends CLICK_INFO through the callback, which
 * is skipped when the callback is null. visible and dispose are forwarded to the shared frame so
 * both parts show, hide and are released together.
 */
using System.Linq;
using UnityEngine;

namespace Gui
{
	public class ViewExtEventRewards : ViewBase<ViewConnectorChampionshipsPrizes>
	{
		public class UserAction
		{
			public enum EAction {CLICK_INFO}
			public EAction action;
		}
		public delegate void OnUserAction(UserAction action); 

		private ViewChampionships m_commonView;
		private OnUserAction _onUserAction;

		public ViewExtEventRewards(OnUserAction onUserAction, ExtEvents.ExtEvent ev  )
			: base("GUI/Championships/ChampionshipsPrizes", GuiUtils.SortLayer.MAIN)
		{
			_onUserAction = onUserAction;
			m_commonView = new ViewChampionships();

			// Clearing first leaves this screen's handler as the only one on the shared info
			// button.
			m_commonView.infoButton.onClick.RemoveAllListeners ();
			m_commonView.infoButton.onClick.AddListener (() => {
				if (_onUserAction != null)
					_onUserAction(new UserAction{action = UserAction.EAction.CLICK_INFO});
			});


			m_commonView.title = Model.Common.GetText("ext.event.ranking.rewards.title");
			m_commonView.description = Model.Common.GetText("ext.event.rewards.description");

			connector.positionCaption.text = Model.Common.GetText("championship.ranking.header.position");
			connector.prizesCaption.text = Model.Common.GetText("championship.ranking.header.reward");
			
			m_commonView.switchButton.gameObject.SetActive(false);
			m_commonView.setBottomBar(isVisible: false);

			m_commonView.setTournamentsIcon ();
			var rankingRewards = ev.sortedRankingRewards();
			foreach (var r in rankingRewards)
			{
				var slot = new ViewChampionshipsPrizesEntry(connector.content.transform, null);
				slot.position = (int)r.position.Value;
				slot.randomizedPrizes = r.randomRewards.ToList();
				slot.prizes = r.items.ToList();
			}
		}

		#region BaseEf
		public ViewChampionships commonView 
		{
			get { return m_commonView; }
		}

		public override bool visible 
		{
			get {
				return base.visible;
			}
			set {
				base.visible = value;
				m_commonView.visible = value;
			}
		}


		public override void dispose ()
		{
			base.dispose ();
			m_commonView.dispose ();
		}
		#endregion
	}
}
