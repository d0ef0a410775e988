/*
 * A base for shop states that share a purchase tab bar. Picking a tab replaces the current state
 * with that tab's state.
 */
using Mailbox;
using Gui;
using UnityEngine;
using Model;

namespace GameStates
{
	public class StateBaseForBuyTab: LetsHuntState
	{
		public StateBaseForBuyTab()
		{
		}

		
		// BUY TAB
		protected void onChangePurchaseTab(ViewPurchaseTabs.EActiveTab newTab)
		{
			// When the current state is already of the chosen tab's type, nothing happens.
			// Otherwise it is popped and the tab's state pushed, so tab switches swap the state
			// instead of stacking them.
			switch(newTab)
			{
				case ViewPurchaseTabs.EActiveTab.CHESTS:
				{
					if (m_state_machine.getCurrentState().GetType() != typeof(DisplayBuyChest))
					{
						popCurrentState();
						pushState<DisplayBuyChest>(new StartParameterDisplayBuyChest());
					}
					
				}
					break;
				
				case ViewPurchaseTabs.EActiveTab.GOLDPACKS:
				{
					if (m_state_machine.getCurrentState().GetType() != typeof(StateDisplayBuyGold))
					{
						popCurrentState();
						pushState<StateDisplayBuyGold>();
					}

				}
					break;
				
				case ViewPurchaseTabs.EActiveTab.SILVERPACKS:
				{
					if (m_state_machine.getCurrentState().GetType() != typeof(StateDisplayBuySilver))
					{
						popCurrentState();
						pushState<StateDisplayBuySilver>();
					}
					
				}
					break;
				
				case ViewPurchaseTabs.EActiveTab.OFFERPACKS:
				{
					if (m_state_machine.getCurrentState().GetType() != typeof(StateDisplayOfferpacks))
					{
						popCurrentState();
						pushState<StateDisplayOfferpacks>();
					}
					
				}
					break;
			}
		}

	}
}
