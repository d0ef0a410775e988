/*
 * Shows the licence tutorial: three icons loaded from one asset bundle and a close button wired to
 * the caller's action. It uses the ABOVE_ALL_ELSE sort layer rather than MAIN, which the other
 * views here use.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Model;

namespace Gui
{
	public class ConnectorLicencesTutorial : ViewConnectorBase
	{
		public Button button;

		public SpriteFromBundleLoader icon1;
		public SpriteFromBundleLoader icon2;
		public SpriteFromBundleLoader icon3;
	}

	public class ViewLicensesTutorial : ViewBase<ConnectorLicencesTutorial>
	{
		public ViewLicensesTutorial(UnityAction onCloseClick) 
			: base ("GUI/License/licensesTutorial", GuiUtils.SortLayer.ABOVE_ALL_ELSE, null )
		{
			// Each icon loads its own asset from the same bundle.
			connector.icon1.path = new PathInAssetBundle{m_bundle = "icon.licenses.tutorial", m_asset = "lic_tut_1" };
			connector.icon2.path = new PathInAssetBundle{m_bundle = "icon.licenses.tutorial", m_asset = "lic_tut_2" };
			connector.icon3.path = new PathInAssetBundle{m_bundle = "icon.licenses.tutorial", m_asset = "lic_tut_3" };

			connector.button.onClick.AddListener(onCloseClick);
		}
	}
}
