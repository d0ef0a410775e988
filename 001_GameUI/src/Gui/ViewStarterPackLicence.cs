/*
 * Displays a licence starter pack offer. The constructor may spawn a location background, stores
 * the offer state, and builds the UI: timer, buy button, texts, split price, icons, and the name
 * of the region that the licence unlocks. The owner calls update to refresh the countdown, and
 * calls freeze and unfreeze around other screens. Pressing buy hides the button and reports
 * BUY_PACK through the callback, and dispose removes the shared background.
 */
using UnityEngine.UI;
using GameStates;
using Common = Model.Common;

namespace Gui
{

	public class ViewStarterPackLicence : ViewBase<ConnectorStarterPackLicence>
	{
		public delegate void OnUserAction(StateDisplayStarterPack.UserAction action);
		public OnUserAction onUserAction;

		private Offerpacks.OfferpackState state;
		private Offerpacks.Offerpack model;
		private ViewTimer timer;

		public ViewStarterPackLicence(Offerpacks.OfferpackState starterPack
			, OnUserAction onUserAction
		) : base("GUI/StarterPack/starterPackLicence", GuiUtils.SortLayer.MAIN, null)
		{
			// A background is only spawned when the model names a background bundle; unfreeze
			// recreates it if it has been removed since.
			if(starterPack.model().backgroundBundle != null)
				HandleToCurrentLocationGUIBackground.instantiateBackground(starterPack.model().getPathToGUIBackground());

			state = starterPack;
			model = starterPack.model();
			this.onUserAction = onUserAction;
			// createUI must run after state and model are set, because setupTexts and setupPrices
			// read them.
			createUI();
		}

		void createUI()
		{
			timer = new ViewTimer(connector.timer);
			connector.buyButton.onClick.AddListener(onClickBuy);
			setupTexts();
			setupPrices();

			UnityEngine.Debug.Log(model.bundle);
			connector.mainIcon.bundle = model.bundle;
			connector.regionIcon.bundle = model.bundle;

			var licenceName = string.Empty;

			var licenceItem = model.getLicence();
			// The region scan is linear and takes the first region whose licenceId matches. With
			// no licence, an id of 0 or no match, regionName is left empty.
			if(licenceItem != null && licenceItem.unlockLicenceId > 0)
			{
				foreach(var region in Locations.Region.Dictionary.Values)
				{
					if(region.licenceId == licenceItem.unlockLicenceId)
					{
						licenceName = region.Name;
						break;
					}
				}
			}
			connector.regionName.text = licenceName;
		}

		private void setupTexts()
		{
			connector.title.text = Common.GetText(state.model().xmlId + ".name");
							connector.description.text =  Common.GetText(state.storeIdPlusTier.ToLower() + ".desc");
		}

		void setupPrices()
		{
			setupTexts();

			var itemPack = Model.GameContext.Get.goldpacksModel.findItemPack(state.storeIdPlusTier);
			// A missing store entry or an empty portalMoney throws, so a misconfigured offer stops
			// the view from being built.
			if(itemPack == null)
				throw new System.SystemException("Can not find item pack for starter pack: " + state.storeIdPlusTier);

			if(string.IsNullOrEmpty(itemPack.portalMoney))
				throw new System.SystemException("Empty portalMoney in starter pack: " + state.storeIdPlusTier);

			string first, second;
			// The comma is tried first as separator and the dot only if that split fails. The two
			// parts feed costLeft and costRight, and the currency is appended to the right part.
			if(Utils.splitInTwo(itemPack.portalMoney, ",", out first, out second) == false)
				Utils.splitInTwo(itemPack.portalMoney, ".", out first, out second);

			connector.costLeft.text = first;
			connector.costRight.text = second + " " + itemPack.currency;
			// The "0" format drops the fraction, so 33.4 shows as "+33".
			connector.salePercent.text = "+" + itemPack.percentOff.ToString("0");
		}

		int timeLeft()
		{
			// Without a state the counter reads 0.
			return state != null ? state.getTimeLeft() : 0;
		}

		int recentSecondsLeft = 0;

		void updateCounter()
		{
			// Negative time is clamped to 0.
			var seconds = timeLeft();
			if(seconds < 0)
				seconds = 0;

			// timer.seconds is only written when the value changes, so calling update every frame
			// touches the UI once per second. Two reads of 59 in a row leave the second call with
			// nothing to do.
			if(seconds == recentSecondsLeft)
				return;

			recentSecondsLeft = seconds;
			timer.seconds = seconds;
		}

		void onClickBuy()
		{
			// The button is hidden before the callback fires, so it can't be pressed a second time
			// while the purchase runs.
			connector.buyButton.gameObject.SetActive(false);
			onUserAction(new StateDisplayStarterPack.UserAction(StateDisplayStarterPack.UserAction.EAction.BUY_PACK));
		}

		public void freeze()
		{
		}

		public void unfreeze()
		{
			if(HandleToCurrentLocationGUIBackground.currentBackground == null && model.backgroundBundle != null)
			{
				HandleToCurrentLocationGUIBackground.instantiateBackground(model.getPathToGUIBackground());
			}
		}

		public void update()
		{
			updateCounter();
		}

		public override void dispose()
		{
			base.dispose();
			// The background is disposed whether or not this view spawned it.
			HandleToCurrentLocationGUIBackground.disposeBackground();
		}
	}

}
