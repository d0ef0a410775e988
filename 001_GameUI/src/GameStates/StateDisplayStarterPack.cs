using Gui;
using Mailbox;
using Model;

namespace GameStates
{
	/// <summary>
	/// Names the starter pack to show; without it the licence offerpack on offer is shown.
	/// </summary>
	public class StateParameterDisplayStarterPack : SimpleStateMachine.StartParameter
	{
		public Offerpacks.OfferpackState offerpack;
	}

	/// <summary>
	/// The licence starter pack offer with its timer and buy button. A purchase closes it once
	/// made, answering the mail it brings.
	/// </summary>
	public class StateDisplayStarterPack : LetsHuntState
	{
		public class UserAction
		{
			public enum EAction
			{
				BUY_PACK
			}

			public EAction action;

			public UserAction(EAction action)
			{
				this.action = action;
			}
		}

		private Offerpacks.OfferpackState m_offerpack;
		private ViewStarterPackLicence m_view;

		public StateDisplayStarterPack()
		{
			name = "starter_pack";
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			StateParameterDisplayStarterPack startParameter = parameter as StateParameterDisplayStarterPack;
			m_offerpack = startParameter != null ? startParameter.offerpack : GameContext.Get.offerpacksManager.getLicenceOfferpack();
			if (m_offerpack == null)
			{
				popCurrentState();
				return;
			}
			GameContext.Get.offerpacksManager.showingOfferpackWindow = true;
			m_view = new ViewStarterPackLicence(m_offerpack, onUserAction);
		}

		public override void update()
		{
			base.update();
			if (m_view != null)
			{
				m_view.update();
			}
		}

		public override void finish()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
				GameContext.Get.offerpacksManager.showingOfferpackWindow = false;
			}
			base.finish();
		}

		public override void freeze()
		{
			base.freeze();
			if (m_view != null)
			{
				m_view.freeze();
			}
		}

		public override void unfreeze()
		{
			base.unfreeze();
			if (m_view != null)
			{
				m_view.unfreeze();
			}
		}

		public override void hide()
		{
			base.hide();
			if (m_view != null)
			{
				m_view.visible = false;
			}
		}

		public override void unhide()
		{
			if (m_view != null)
			{
				m_view.visible = true;
			}
			base.unhide();
		}

		private void onUserAction(UserAction action)
		{
			if (!ShouldAcceptInput())
			{
				return;
			}
			UpdateLastInputTimestamp();
			if (action.action == UserAction.EAction.BUY_PACK)
			{
				GameContext.Get.offerpacksManager.buyOfferpack(m_offerpack.offerpackId, onStarterPackBought);
			}
		}

		private void onStarterPackBought()
		{
			checkMail(onReceived: (PlayerMailbox m) =>
			{
				respondToMail();
			});
			if (GameContext.Get.gameStates.getCurrentState() == this)
			{
				popCurrentState();
			}
		}

		protected override void onClickReturn()
		{
			popCurrentState();
		}
	}
}
