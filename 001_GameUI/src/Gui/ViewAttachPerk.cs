using System.Collections;
using UnityEngine;

namespace Gui
{
	/// <summary>
	/// A perk slot of the pre-hunt screens. When the screen comes back and the shown perk was
	/// upgraded meanwhile, the slot shows the new level with its upgrade animation;
	/// currentlyUpgradedPerks counts the animations running.
	/// </summary>
	public class ViewAttachPerk : ViewBase<ConnectorAttachedPerk>
	{
		/// <summary>
		/// Seconds an upgrade animation takes.
		/// </summary>
		const float UPGRADE_ANIMATION_TIME = 1f;

		public static int currentlyUpgradedPerks = 0;

		private ViewStartCommon.OnUserAction m_onUserAction;
		private Items.Perk m_perk;

		public ViewAttachPerk(ConnectorAttachedPerk readyConnector, ViewStartCommon.OnUserAction onUserAction)
			: base(readyConnector)
		{
			m_onUserAction = onUserAction;
			connector.resetPerk();
		}

		public Items.Perk perk
		{
			get { return m_perk; }
		}

		public void setPerk(Items.Perk perk)
		{
			m_perk = perk;
			connector.setPerk(perk);
		}

		public void setIsEnabled(bool isEnabled)
		{
			connector.tooltip.interactable = isEnabled;
			connector.disabledOverlay.SetActive(!isEnabled);
		}

		public void onUnfreeze()
		{
			if (m_perk == null)
			{
				return;
			}
			Items.Perk current = Model.GameContext.Get.perksManager.getCurrentPerk(m_perk.type);
			if (current != null && current != m_perk)
			{
				setPerk(current);
				if (connector.animator != null)
				{
					connector.animator.SetTrigger("Upgrade");
					StartGame.Get.StartCoroutine(countUpgradeAnimation());
				}
			}
		}

		private IEnumerator countUpgradeAnimation()
		{
			++currentlyUpgradedPerks;
			yield return new Utils.WaitUnscaled(UPGRADE_ANIMATION_TIME);
			--currentlyUpgradedPerks;
		}
	}
}
