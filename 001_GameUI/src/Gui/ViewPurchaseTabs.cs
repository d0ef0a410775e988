/*
 * Draws the shop's four tab buttons and keeps one highlighted. The constructor maps injected
 * button slots to tabs, labels them, wires each to a goto handler and highlights the requested
 * tab. A click on another tab is only reported through the ChangeTab delegate; the highlight moves
 * only when activeTab is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Gui;

namespace Gui
{
	public class ViewConnectorPurchaseTabs : ViewConnectorBase
	{
		public InjectPrefab[] navigationButtons;
	}

	public class ViewBuyTabs
	{
		public IViewBase view;
		public ViewNavigationButton button;
	}

	public class ViewPurchaseTabs : ViewBase<ViewConnectorPurchaseTabs>
	{
		public delegate void ChangeTab(EActiveTab newTab);
		public ChangeTab m_changeTab;

		public enum EActiveTab
		{
			CHESTS,
			SILVERPACKS,
			GOLDPACKS,
			OFFERPACKS,
		}
		public EActiveTab m_currentTab;

		/// <summary>
		/// Starts at GOLDPACKS, so setting activeTab to GOLDPACKS in setupNavigation changes
		/// nothing; the constructor's later updateActiveTab call applies the highlight either way.
		/// </summary>
		EActiveTab m_activeTab = EActiveTab.GOLDPACKS;

		Dictionary<EActiveTab, ViewBuyTabs> navigationButtons = new Dictionary<EActiveTab, ViewBuyTabs>();

		ViewGoldPacks m_viewGoldPacks;
		ViewSilverPacks m_viewSilverPacks;
		ViewChestBuyPopup m_viewChestBuyPopup;

		public ViewPurchaseTabs(EActiveTab currentTab, ChangeTab changeTab)
			: base("GUI/GoldPacks/PurchaseTabs")
		{
			m_currentTab = currentTab;
			m_changeTab = changeTab;
			setupNavigation();
			updateActiveTab();
		}

		void setupNavigation()
		{
			// Slots are taken by position: 0 chests, 1 gold packs, 2 silver packs, 3 offer packs,
			// which differs from the enum order; fewer than four slots throws.
			if (connector.navigationButtons.Length < 4)
			{
				throw new Exception("ViewPlayerProfileWindow requires 4 buttons");
			}

			navigationButtons.Add(EActiveTab.CHESTS, new ViewBuyTabs
			{
				button = new ViewNavigationButton(connector.navigationButtons[0].getComponentFromInstance<ViewConnectorNavigationButton>())
			});
			navigationButtons.Add(EActiveTab.GOLDPACKS, new ViewBuyTabs
			{
				button = new ViewNavigationButton(connector.navigationButtons[1].getComponentFromInstance<ViewConnectorNavigationButton>())
			});

			navigationButtons.Add(EActiveTab.SILVERPACKS, new ViewBuyTabs
			{
				button = new ViewNavigationButton(connector.navigationButtons[2].getComponentFromInstance<ViewConnectorNavigationButton>())
			});

			navigationButtons.Add(EActiveTab.OFFERPACKS, new ViewBuyTabs
			{
				button = new ViewNavigationButton(connector.navigationButtons[3].getComponentFromInstance<ViewConnectorNavigationButton>())
			});

			navigationButtons[EActiveTab.CHESTS].button.setText(Model.Common.GetText("tab.title.chests"));
			navigationButtons[EActiveTab.CHESTS].button.onClickAction = gotoChests;

			navigationButtons[EActiveTab.GOLDPACKS].button.setText(Model.Common.GetText("tab.title.goldpacks"));
			navigationButtons[EActiveTab.GOLDPACKS].button.onClickAction = gotoGoldPacks;

			navigationButtons[EActiveTab.SILVERPACKS].button.setText(Model.Common.GetText("tab.title.silverpacks"));
			navigationButtons[EActiveTab.SILVERPACKS].button.onClickAction = gotoSilverPacks;

			navigationButtons[EActiveTab.OFFERPACKS].button.setText(Model.Common.GetText("tab.title.offerpacks"));
			navigationButtons[EActiveTab.OFFERPACKS].button.onClickAction = gotoOfferpacks;

			activeTab = m_currentTab;

			// The offer pack button is hidden when the offer pack manager needs a refresh or has
			// no open non-licence states, but its tab entry stays in the dictionary.
			if (Model.GameContext.Get.offerpacksManager.needsRefresh() || Model.GameContext.Get.offerpacksManager.allOpenNonLicenceStates().Count == 0)
			{
				connector.navigationButtons[3].gameObject.SetActive(false);
			}
		}

		public EActiveTab activeTab
		{
			get { return m_activeTab; }
			set
			{
				// Assigning the current tab does nothing; otherwise the old button is switched off
				// and updateActiveTab leaves only the new one active.
				if (m_activeTab != value)
				{
					navigationButtons[m_activeTab].button.isActive = false;
					m_activeTab = value;
					updateActiveTab();
				}
			}
		}

		void gotoChests()
		{
			// A click on the tab already shown is ignored; the other handlers do the same for
			// their own tabs.
			if (activeTab == EActiveTab.CHESTS) return;
			m_changeTab(EActiveTab.CHESTS);
		}

		void gotoSilverPacks()
		{
			if (activeTab == EActiveTab.SILVERPACKS) return;
			m_changeTab(EActiveTab.SILVERPACKS);
		}

		void gotoGoldPacks()
		{
			if (activeTab == EActiveTab.GOLDPACKS) return;
			m_changeTab(EActiveTab.GOLDPACKS);
		}

		void gotoOfferpacks()
		{
			if (activeTab == EActiveTab.OFFERPACKS) return;
			m_changeTab(EActiveTab.OFFERPACKS);
		}

		void updateActiveTab()
		{
			foreach (ViewBuyTabs button in navigationButtons.Values)
			{
				button.button.isActive = false;
			}
			navigationButtons[m_activeTab].button.isActive = true;
		}

		public override void dispose()
		{
			base.dispose();
		}
	}

}
