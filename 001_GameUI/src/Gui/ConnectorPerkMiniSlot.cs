using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// A small perk icon: the perk's icon and level, greyed out while the perk is not owned, and
	/// a tooltip with the perk's name and bonuses.
	/// </summary>
	public class ConnectorPerkMiniSlot : ViewConnectorBase
	{
		public SpriteFromBundleLoader icon;
		public Text level;
		public GameObject notOwned;
		public Button button;

		private Items.Perk m_perk;

		public Items.Perk perk
		{
			get { return m_perk; }
		}

		public void fill(Items.Perk perk, bool owned)
		{
			m_perk = perk;
			icon.bundle = perk;
			level.text = perk.level.ToString();
			notOwned.SetActive(!owned);
			TooltipOwner tooltipOwner = GetComponent<TooltipOwner>();
			if (tooltipOwner != null)
			{
				tooltipOwner.createTooltip = createTooltip;
			}
		}

		private ITooltip createTooltip()
		{
			var perksManager = Model.GameContext.Get.perksManager;
			return new ViewTooltipWithDescription(perksManager.perkName(m_perk), perksManager.perkFullDescription(m_perk), GuiUtils.SortLayer.TOOLTIP, true);
		}
	}
}
