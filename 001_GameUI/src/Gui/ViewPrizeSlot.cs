/*
 * Wraps a prize slot connector and shows an item, a random-reward sprite or a missing placeholder.
 * Setting itemRef picks the icon by item kind. updateAmount then chooses between the amount and a
 * dash with the missing-item material, and the connector's animation flag is set.
 * showZeroAsMissing decides whether an amount of zero counts as missing, and
 * collectAnimationFinished registers a callback for the end of the collect animation that
 * playCollectAnimation starts.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewPrizeSlot : ViewBase<ViewConnectorPrizeSlot>
	{
		private Items.ItemRef m_itemRef;

		private EnhancedAnimationController.AnimationAction m_collectAnimationFinished;

		/// <summary>
		/// Defaults to true, so an amount of zero shows as a dash until a caller turns this off.
		/// </summary>
		private bool m_showZeroAsMissing = true;

		public ViewPrizeSlot(ViewConnectorPrizeSlot vct) : base(vct)
		{
		}

		public ViewPrizeSlot(string prefabPath, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN, Transform parentTransform = null) : base(prefabPath, sortLayer, parentTransform)
		{
		}

		public Items.ItemRef itemRef
		{
			get
			{
				return this.m_itemRef;
			}
			set
			{
				this.m_itemRef = value;
				this.setupPrize();
			}
		}

		public void setTooltip(string tooltipText)
		{
			this.connector.prizeTooltip.createTooltip = this.createTooltip(tooltipText);
		}

		public void setRandomizedPrize(Items.RandomReward randomPrize)
		{
			this.connector.prizeImage.GetComponent<Image>().sprite = randomPrize.getSprite();
			this.connector.prizeImage.image.material = null;
			this.connector.amount.text = randomPrize.m_quantity.ToString();
			this.connector.startAnimation();
		}

		public EnhancedAnimationController.AnimationAction collectAnimationFinished
		{
			get
			{
				return this.m_collectAnimationFinished;
			}
			// clearCallbacks runs before the new callback is added, so only the latest handler is
			// tied to the finish of the collect state.
			set
			{
				this.m_collectAnimationFinished = value;
				AnimationsHelper.clearCallbacks(this.connector.anim);
				AnimationsHelper.addAnimationCallback(this.connector.anim, new EnhancedAnimationController.AnimationCallback("collect", EnhancedAnimationController.AnimationPoint.FINISH, this.m_collectAnimationFinished));
			}
		}

		public void playCollectAnimation()
		{
			// Does nothing when no Animator is assigned.
			if (this.connector.anim != null)
			{
				this.connector.anim.SetTrigger("collectRewards");
			}
		}

		private TooltipOwner.CreateTooltip createTooltip(string tooltipText)
		{
			string m_tooltipText = tooltipText;
			return () => new ViewSimpleTooltip(Model.Common.GetText(m_tooltipText, null));
		}

		private void setupPrize()
		{
			// Perks and weapon parts show a generic random-card sprite rather than their own
			// bundle icon, and perks choose that sprite by color; a color other than green, blue
			// or gold leaves the current sprite. A null itemRef skips the icon but still reaches
			// updateAmount, which shows the slot as missing.
			if (this.m_itemRef == null)
			{
			}
			else if (this.m_itemRef.Item is Items.Perk)
			{
				Items.Perk perk = (Items.Perk)this.m_itemRef.Item;
				switch (perk.getColor())
				{
				case EPerkColor.green:
					this.connector.prizeImage.GetComponent<Image>().sprite = Utils.ResourcesLoad<Sprite>("guiImages/Common/green_perk_random", false);
					break;
				case EPerkColor.blue:
					this.connector.prizeImage.GetComponent<Image>().sprite = Utils.ResourcesLoad<Sprite>("guiImages/Common/blue_perk_random", false);
					break;
				case EPerkColor.gold:
					this.connector.prizeImage.GetComponent<Image>().sprite = Utils.ResourcesLoad<Sprite>("guiImages/Common/gold_perk_random", false);
					break;
				}
			}
			else if (this.m_itemRef.Item is Items.WeaponPart)
			{
				this.connector.prizeImage.GetComponent<Image>().sprite = Utils.ResourcesLoad<Sprite>("guiImages/Common/weapon_card_random", false);
			}
			else
			{
				this.connector.prizeImage.bundle = this.m_itemRef.Item;
			}
			this.updateAmount();
			this.connector.startAnimation();
		}

		private void updateAmount()
		{
			// Example: an Amount of 0 with showZeroAsMissing true shows a dash and the missing
			// material; with showZeroAsMissing false it shows 0 and clears the material.
			if (this.m_itemRef == null || (this.m_itemRef.Amount == 0 && this.m_showZeroAsMissing))
			{
				this.connector.prizeImage.image.material = Utils.ResourcesLoad<Material>("GUI/UIItemMissing", false);
				this.connector.amount.text = "-";
			}
			else
			{
				this.connector.prizeImage.image.material = null;
				this.connector.amount.text = this.m_itemRef.Amount.ToString();
			}
		}

		public bool showZeroAsMissing
		{
			get
			{
				return this.m_showZeroAsMissing;
			}
			set
			{
				// Redraws only on an actual change. If no item is set, updateAmount shows the slot
				// as missing.
				if (this.m_showZeroAsMissing != value)
				{
					this.m_showZeroAsMissing = value;
					this.updateAmount();
				}
			}
		}
	}
}
