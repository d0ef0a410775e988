/*
 * Exposes the image loader, amount text, success and failure background sprites, tooltip and
 * animator of one free-hunt prize slot.
 */
namespace Gui {
	using UnityEngine;

	public class ViewConnectorFHPrizeSlot:ViewConnectorBase {
		public SpriteFromBundleLoader prizeImage;
		public UnityEngine.UI.Text amount;
		public UnityEngine.UI.Image bg;
		public UnityEngine.Sprite bgSuccess;
		public UnityEngine.Sprite bgFailure;
		public TooltipOwner fhRewardTooltip;
		public UnityEngine.Animator anim;
	}
}
