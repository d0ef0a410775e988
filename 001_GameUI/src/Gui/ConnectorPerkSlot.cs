using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// A perk card: icon, name and level, and when asked the number of cards held against the
	/// number the next upgrade needs (a count of -1 stands for the cards the player owns).
	/// </summary>
	public class ConnectorPerkSlot : ViewConnectorBase
	{
		public SpriteFromBundleLoader icon;
		public Text title;
		public Text level;
		public GameObject progressPanel;
		public Text progressText;
		public ImageProgress progressBar;
		public Button button;

		private Items.Perk m_perk;

		public Items.Perk perk
		{
			get { return m_perk; }
		}

		public void fill(Items.Perk perk, int count = -1, bool showProgress = false)
		{
			m_perk = perk;
			icon.bundle = perk;
			title.text = Model.GameContext.Get.perksManager.perkName(perk);
			level.text = perk.level.ToString();

			progressPanel.SetActive(showProgress);
			if (showProgress)
			{
				if (count < 0)
				{
					count = perk.countOwned();
				}
				int? needed = PerksManager.numPerksToUpgrade(perk);
				if (needed.HasValue && needed.Value > 0)
				{
					progressText.text = string.Format("{0}/{1}", count, needed.Value);
					progressBar.progress = Mathf.Clamp01((float)count / needed.Value);
				}
				else
				{
					progressText.text = count.ToString();
					progressBar.progress = 1f;
				}
			}
		}
	}
}
