/*
 * Shows the adventure rewards screen as a state. Start hides the fallback background and top bar,
 * builds a ViewClaimRewards from the start parameter's item refs, shows it with its enter
 * animation and checks mail. Finish restores the top bar and the background's earlier visibility.
 * Leaving first sends a player query, and the state is popped only when the response arrives.
 */
using System.Collections.Generic;
using ClientConnection;
using Gui;
using Items;
using Locations;
using Model;
using SimpleStateMachine;
using UnityEngine;
using Common = Model.Common;
using ItemRef = Items.ItemRef;

namespace GameStates
{
	public class StartParameterStateDisplayAdventureReward : StartParameter 
	{
		public List<ItemRef> itemRefs = null;
	};
	
	public class StateDisplayAdventureRewards : LetsHuntState 
	{
		ViewClaimRewards m_viewRewards = null;
		StartParameterStateDisplayAdventureReward m_startParameter;
		/// <summary>
		/// Fallback background visibility saved at start, so finish can restore it rather than
		/// forcing it on.
		/// </summary>
		bool previousFallbackVisible = false;
		
		public StateDisplayAdventureRewards()
		{
			m_hideAncestors = true;
		}
		
		public override void start(StartParameter parameter)
		{
			base.start(parameter);
			m_startParameter = parameter as StartParameterStateDisplayAdventureReward;
			
			m_showInvasiveNotifications = false;
			
			previousFallbackVisible = ViewFallbackBackground.get.visible;
			ViewFallbackBackground.get.visible = false;
			
			ViewTopBar.Get.visible = false;

			createUI();
			showUI();
		
			checkMail();
		}

		public override void unfreeze()
		{
			base.unfreeze();

			// Start's hiding is not repeated elsewhere, so unfreeze hides these again and replays
			// the rewards animation from a reset.
			ViewFallbackBackground.get.visible = false;
			ViewTopBar.Get.visible = false;

			m_viewRewards.reset();
			m_viewRewards.startEnterAnimation();
		}
		
		public override void update()
		{
			base.update();
		}
		
		public override void finish()
		{
			hide();
			
			// Cleared only after hide, so hideUI still sees the view and makes it invisible.
			m_viewRewards = null;
			
			ViewTopBar.Get.visible = true;
			ViewFallbackBackground.get.visible = previousFallbackVisible;
			previousFallbackVisible = false;
		
			base.finish();
		}
		
		public override void hide()
		{
			hideUI();
			base.hide();
		}
		
		public override void unhide()
		{
			base.unhide();
			showUI();
		}

		public override bool shouldStateRespondToMail()
		{
			return true;
		}
		
		private void createUI()
		{
			m_viewRewards = new ViewClaimRewards(onClickReturn);
			m_viewRewards.rewards = m_startParameter.itemRefs;
			m_viewRewards.titleBig1 = Common.GetText("received.adventure.reward.upper");
			m_viewRewards.titleBig2 = Common.GetText("received.adventure.reward.lower");
		}
		
		private void showUI()
		{
			if(m_viewRewards != null)
			{
				m_viewRewards.visible = true;
				
				m_viewRewards.startEnterAnimation();
			}
		}
		
		private void hideUI()
		{
			if(m_viewRewards != null)
			{
				m_viewRewards.visible = false;
			}
		}

		protected override void onClickReturn()
		{
			// popCurrentState runs inside the response callback, so the screen stays until the
			// player query is answered.
			Network.AskQuery(new MessagePlayer((PlayerResponse msg) => {
				popCurrentState(false);
			}));
		}
		
		protected override void onClickContinue()
		{
			// Continue behaves the same as return.
			onClickReturn();
		}
	}

	public class StartParameterStateDisplayBuyGold : StartParameter 
	{
	};

	public class StartParameterChallenge : StartParameter 
	{
		public Location location;
	};
}
