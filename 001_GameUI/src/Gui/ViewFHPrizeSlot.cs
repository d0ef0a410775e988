/*
 * Shows one reward of a task summary. setItemRef stores the item and success flag and redraws the
 * slot: on success it shows the amount on the success background, otherwise a dash on the failure
 * background with the missing-item material. The tooltip text is looked up only when the tooltip
 * is built.
 */
using UnityEngine;

namespace Gui
{
	public class ViewFHPrizeSlot : ViewBase<ViewConnectorFHPrizeSlot>
	{
		private Items.ItemRef m_itemRef;

		private bool m_success;

		public ViewFHPrizeSlot(ViewConnectorFHPrizeSlot vct) : base(vct)
		{
		}

		public void setItemRef(Items.ItemRef item, bool success)
		{
			this.m_itemRef = item;
			this.m_success = success;
			this.setupPrize();
		}

		public Items.ItemRef getItemRef()
		{
			return this.m_itemRef;
		}

		private void setupPrize()
		{
			this.connector.prizeImage.bundle = this.m_itemRef.Item;
			if (this.m_success)
			{
				this.connector.amount.text = this.m_itemRef.Amount.ToString();
				this.connector.bg.sprite = this.connector.bgSuccess;
				this.connector.prizeImage.image.material = null;
			}
			else
			{
				this.connector.amount.text = "-";
				this.connector.bg.sprite = this.connector.bgFailure;
				this.setItemMissingMaterial();
			}
		}

		public void setTooltip(string tooltipText)
		{
			this.connector.fhRewardTooltip.createTooltip = this.createTooltip(tooltipText);
		}

		/// <summary>
		/// The text is copied into a local that the lambda captures, and Model.Common.GetText runs
		/// each time a tooltip is created, not when it is set.
		/// </summary>
		private TooltipOwner.CreateTooltip createTooltip(string tooltipText)
		{
			string m_tooltipText = tooltipText;
			return () => new ViewSimpleTooltip(Model.Common.GetText(m_tooltipText, null));
		}

		private void setItemMissingMaterial()
		{
			this.connector.prizeImage.image.material = Utils.ResourcesLoad<Material>("GUI/UIItemMissing", false);
		}
	}
}
