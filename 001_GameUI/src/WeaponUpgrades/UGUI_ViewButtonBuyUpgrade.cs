/*
 * Upgrade slot button that generates clicks and is mouse-opaque, and that holds an upgrade and its
 * tooltip data. When asked, it builds an UGUI_TooltipOverUpgrade from tooltip_text,
 * tooltipModifiers, tooltipGold and tooltipSilver as they are at that moment.
 */
namespace WeaponUpgrades {

	public class UGUI_ViewButtonBuyUpgrade: GameUI.UGUI_UpgradeSlot {

		public Items.Upgrade    upgrade;

		public string			tooltipModifiers;
		public uint				tooltipGold;
		public uint				tooltipSilver;

		public UGUI_ViewButtonBuyUpgrade() {
			generate_click		= true;
			mouse_opaque		= true;
		}

		public override UGUI.UGUI_ToolTip BuildTooltipComponent( UGUI.UGUI_Component.TooltipPositioning positioning ) {
			return new UGUI_TooltipOverUpgrade() {
				text_to_show				= tooltip_text,
				description                 = tooltipModifiers,
				priceGold                   = tooltipGold,
				priceSilver                 = tooltipSilver,
				tooltip_owner_positioning	= positioning,
			};
		}

		public override void createChildren() {
			base.createChildren();
			{
				// Runs after the base has created m_highlight. It gives m_highlight's colour a
				// ping-pong looping animation between alpha 0.1 and 1, with duration 0.3 and ease
				// in-out.
				m_highlight
					.enqueuePropertyAnimator(
					    "color",
						new UGUI.Animations.UGUI_ColorAnimator() {
							m_duration					= 0.3f,
							m_from						= new UnityEngine.Color( 1f, 1f, 1f, 0.1f ),
							m_to						= new UnityEngine.Color( 1f, 1f, 1f, 1f ),
							looped						= UGUI.Animations.UGUI_Animator.ELoop.PING_PONG,
							m_easing					= Easing.EasingType.EASE_IN_OUT,
						}, false
					);
			}
		}
	
	}
}
