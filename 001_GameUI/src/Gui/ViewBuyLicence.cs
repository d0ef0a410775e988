/*
 * Builds the licence purchase screen for one region. The constructor fills in the description,
 * player name, flag, card image, gold price and region title, and wires the buy button to the
 * caller's callback through click. The description names the licence level and region that unlock
 * this region's licence; these are found by matching ids in the licence unlock table and the
 * region dictionary. The constructor also creates a location background that dispose removes, so
 * each view should be disposed once to balance it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Model;
using Locations;
using Items;
using System;

namespace Gui
{
	public class ConnectorBuyLicence : ViewConnectorBase
	{
		public Text textDesc;
		public Text textRegion;
		public Text playerName;
		public SpriteFromBundleLoader card;
		public Button buyButton;
		public Text buyButtonAmount;
		public Image flag;
	}

	public class ViewBuyLicence : ViewBase<ConnectorBuyLicence>
	{
		public Items.ShopItem item
		{
			get
			{
				return m_item;
			}
		}

		public Locations.Region region
		{
			get
			{
				return m_region;
			}
		}

		private System.Action m_onClick;
		private Items.ShopItem m_item;
		private Locations.Region m_region;

		public ViewBuyLicence(System.Action onClick, Items.ShopItem item, Locations.Region region) 
			: base ( "GUI/License/BuyLicense", 
				GuiUtils.SortLayer.MAIN,
				null 
			)
		{
			m_onClick = onClick;
			m_item = item;
			m_region = region;

			// Null when the region's licence id has no entry in the unlock table; the level and
			// region placeholders then become empty strings.
			StartNewQuest.ReqLicence unlockedByLicence = 
				Licence.LicenceManager.Get.licenceUnlocks.ContainsKey(region.licenceId) ? //jezeli kraj jest odblokowany w twoim profilu jako ze mozna dokupic licencje bez odblokowania regionu to mozliwe ze takiego klucza nie bedzie
				Licence.LicenceManager.Get.licenceUnlocks[region.licenceId] : 
				null;

			Region fromReq = null;
			if(unlockedByLicence != null)
			{
				// Takes the first region, in dictionary order, whose licence id equals the
				// unlock's id, and stays null if none matches.
				foreach(var region2 in Region.Dictionary.Values)
				{
						if(region2.licenceId == unlockedByLicence.id)
						{
							fromReq = region2;
							break;
						}
				}
			}

			connector.textDesc.text = 
				Common.GetText("buy.license.desc")
					.Replace("{level}", unlockedByLicence != null ? unlockedByLicence.level.ToString() : string.Empty)
					.Replace("{region}", fromReq != null ? fromReq.Name : string.Empty); ;

			Profile profile = Model.PlayerInfo.Get.profile;
			connector.playerName.text = profile.Username;
			GuiUtils.setFlag(connector.flag, profile.country);
			connector.card.bundle = item.Item;
			// Only the gold price is shown, as a plain integer.
			int gold = item.Price(SpecialType.GOLD).Amount;
			connector.buyButtonAmount.text = gold.ToString();
			connector.textRegion.text = region.Name.ToUpper();

			connector.buyButton.onClick.AddListener(click);

			HandleToCurrentLocationGUIBackground.instantiateBackground(m_region.licenceState.licence.getPathToGUIBackground());
		}

		/// <summary>
		/// Called by the buy button; a null callback makes the click do nothing.
		/// </summary>
		public void click()
		{
			if(m_onClick != null)
			{
				m_onClick();
			}
		}

		public void hideButton()
		{
			connector.buyButton.gameObject.SetActive(false);
		}

		public override void dispose()
		{
			base.dispose();
			HandleToCurrentLocationGUIBackground.disposeBackground();
		}
	}
}
