/*
 * Scene side of a prize slot: it shows an item icon and amount and records that an animation has
 * started when the content changes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorPrizeSlot : ViewConnectorBase
	{
		public SpriteFromBundleLoader prizeImage;

		public Text amount;

		public Animator anim;

		public TooltipOwner prizeTooltip;

		private bool animStarted;

		/// <summary>
		/// The new amount text and icon path are compared with what is shown before they are
		/// overwritten, so the animation starts only on a real change unless animate forces it. The
		/// path check uses reference equality, so an equal string held in a different object counts
		/// as a change.
		/// </summary>
		public void setItemRef(Items.ItemRef itemRef, bool animate)
		{
			bool changed = false;
			string text = itemRef.Amount.ToString();
			if (this.amount.text != text)
			{
				changed = true;
			}
			if (!object.ReferenceEquals(this.prizeImage.path, itemRef.Item.getPathToMainIcon()))
			{
				changed = true;
			}
			this.amount.text = text;
			this.prizeImage.path = itemRef.Item.getPathToMainIcon();
			if (changed || animate)
			{
				this.startAnimation();
			}
		}

		public void setRandomizedPrize(Items.RandomReward randomPrize)
		{
			this.prizeImage.GetComponent<Image>().sprite = randomPrize.getSprite();
			this.prizeImage.image.material = null;
			this.amount.text = randomPrize.m_quantity.ToString();
			this.startAnimation();
		}

		/// <summary>
		/// Only sets a flag, and only when an Animator is assigned; the Animator itself is not
		/// triggered here.
		/// </summary>
		public void startAnimation()
		{
			if (this.anim != null)
			{
				this.animStarted = true;
			}
		}

		private void OnEnable()
		{
		}
	}
}
