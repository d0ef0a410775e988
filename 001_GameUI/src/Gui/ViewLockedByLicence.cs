/*
 * Shows why a location is locked: the region's licence card, the licence level the location
 * requires, and the player's current level and progress on that licence. The region is taken from
 * the location. refreshCurrentLicenceLevel can be called again later to update the bar and the
 * level text. The upgrade button calls the caller's action, and the location's background is
 * created here and removed in dispose.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Model;

namespace Gui
{
	public class ConnectorLockedByLicence : ViewConnectorBase
	{
		public Text textDesc;
		public Text textRegion;
		public Text playerName;
		public SpriteFromBundleLoader card;
		public Image flag;
		public Text requiredLevel;

		public SpriteFromBundleLoader licenceIcon;
		public Image licenceBarImg;
		public ImageProgress licenceBar;
		public Text licenceBarLevel;

		public Button upgradeBtn;
	}

	public class ViewLockedByLicence : ViewBase<ConnectorLockedByLicence>
	{

		public Locations.Region region
		{
			get
			{
				return m_region;
			}
		}

		public Locations.Location location
		{
			get
			{
				return m_location;
			}
		}

		private Locations.Region m_region;
		private Locations.Location m_location;

		public ViewLockedByLicence(Locations.Location location, UnityAction onUpgradeClick) 
			: base ("GUI/License/LockedByLicence", 
				GuiUtils.SortLayer.MAIN,
				null 
			)
		{
			m_location = location;
			m_region = location.Region;

			Profile profile = Model.PlayerInfo.Get.profile;
			connector.playerName.text = profile.Username;
			GuiUtils.setFlag(connector.flag, profile.country);
			connector.card.bundle = region.licenceState.licence;
			// The placeholders in the localized text are replaced by the required level and by the
			// region and location names.
			connector.textDesc.text = 
				Common.GetText("location.requires.licence.level.desc")
					.Replace("{level}", location.requirements.licence.level.ToString())
					.Replace("{region}", region.Name)
					.Replace("{location}", location.Name)
				;
			connector.textRegion.text = region.Name.ToUpper();
			connector.requiredLevel.text = 
				Common.GetText("location.requires.licence.level")
					.Replace("{level}", location.requirements.licence.level.ToString());


			connector.licenceIcon.bundle = region.licenceState.licence;
			// The bar is tinted with the licence's hex colour.
			connector.licenceBarImg.color = Utils.hexToColor(region.licenceState.licence.color);
			refreshCurrentLicenceLevel();

			connector.upgradeBtn.onClick.AddListener(onUpgradeClick);

			HandleToCurrentLocationGUIBackground.instantiateBackground(location.getPathToGUIBackground());
		}

		/// <summary>
		/// Converts the percent to the 0..1 range the bar expects, so 45 becomes 0.45, and shows
		/// the current level as a number.
		/// </summary>
		public void refreshCurrentLicenceLevel()
		{
			int procent = region.licenceState.levelProgressPercent;
			connector.licenceBar.progress = procent / 100.0f;
			connector.licenceBarLevel.text = region.licenceState.level.ToString();
		}

		public override void dispose()
		{
			base.dispose();
			HandleToCurrentLocationGUIBackground.disposeBackground();
		}
	}
}
