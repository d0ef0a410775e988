/*
 * Shows one gift slot from a Gifts.OneGiftState. refresh stores the state and switches between a
 * send button, for a gift not yet given, and the recipient's name and icon, for a gift already
 * given. Clicks on the send button or on the recipient become UserAction objects passed to
 * actionListener, carrying the slot's giftIndex and the stored state. The stored state is also
 * read when the title tooltip is built, so clicks and tooltips reflect the latest refresh.
 */
using UGUI;
using Model;

namespace GameUI {
	public class UGUI_ViewGift: UGUI_Gift {
		
		/// <summary>
		/// This event is passed upward with only the fields its action needs: giftIndex and gift
		/// for GIVE_GIFT, and profile for SHOW_PROFILE.
		/// </summary>
		public class UserAction {
			public enum EAction {
				GIVE_GIFT,
				SHOW_PROFILE,
			}
			
			public EAction action;
			public uint giftIndex;
			public Gifts.OneGiftState gift;
			public Profile profile;
			
			public UserAction(EAction action) {
				this.action = action;
			}
		}
		
		public delegate void OnUserAction(UserAction action);
		
		public OnUserAction actionListener;
		
		private Gifts.OneGiftState m_gift;
		/// <summary>
		/// Set by the owning window before each refresh and echoed back in GIVE_GIFT actions, so
		/// the listener knows which slot was clicked.
		/// </summary>
		public uint giftIndex;
		
		/// <summary>
		/// gift.item is read without a null check, so gift and gift.item must be non-null. The send
		/// button is discouraged only when the gift is unsent and the recipient can take no more.
		/// For example, alreadyGiven null with recipientCanGetMoreGifts false gives true, while a
		/// given gift hides the button and resets the flag to false.
		/// </summary>
		public void refresh(Gifts.OneGiftState gift, bool recipientCanGetMoreGifts) {
			m_gift = gift;
			
			m_recipient_wrapper.visible			= gift.alreadyGiven != null;
			m_recipient_label.visible			= gift.alreadyGiven != null;
			m_button_send.visible				= gift.alreadyGiven == null;
			buttonSendDiscouraged				= gift.alreadyGiven == null && !recipientCanGetMoreGifts;
			
			if (gift.alreadyGiven != null) {
				m_recipient_name.text = gift.alreadyGiven.Username;
			}

			m_item.item							= gift.item.Item;
			m_item.amount						= (uint)gift.item.Amount;

			m_label_title.text					= gift.item.Name;
			m_label_title.show_tooltip			= true;
			m_label_title.callback_on_create_tooltip = onCreateItemTitleTooltip;
		}
		
		private UGUI_ToolTip onCreateItemTitleTooltip(UGUI_Component.TooltipPositioning positioning) {
			// With no item, a tooltip with empty top and bottom text is still returned instead of
			// null.
			if (m_gift.item != null) {
				return new UGUI_ViewTooltipItem() {
					topText							= m_gift.item.Item.Name,
					bottomText						= m_gift.item.Item.Description,
					tooltip_owner_positioning		= positioning,
				};
			}
			
			return new UGUI_ViewTooltipItem() {
				topText							= string.Empty,
				bottomText						= string.Empty,
				tooltip_owner_positioning		= positioning,
			};
		}
		
		public override void createChildren() {
			base.createChildren();
			
			// m_gift is null until the first refresh, so a click before then sends a GIVE_GIFT
			// action with a null gift.
			m_button_send.addEventListener(UGUI_Event.EType.eClick, delegate(UGUI_Event ev) {
				if (actionListener != null) {
					actionListener(new UserAction(UserAction.EAction.GIVE_GIFT) { giftIndex = this.giftIndex, gift = m_gift });
				}
			});
			
			m_recipient_icon.mouse_opaque		= true;
			m_recipient_icon.generate_click		= true;
			// The icon and the name both route to clickRecipient, which fires only when the stored
			// gift has a recipient.
			m_recipient_icon.addEventListener(UGUI_Event.EType.eClick, clickRecipient);
			
			m_recipient_name.mouse_opaque		= true;
			m_recipient_name.generate_click		= true;
			m_recipient_name.addEventListener(UGUI_Event.EType.eClick, clickRecipient);
		}

		private void clickRecipient(UGUI_Event ev) {
			if (actionListener != null && m_gift != null && m_gift.alreadyGiven != null) {
				actionListener(new UserAction(UserAction.EAction.SHOW_PROFILE) { profile = m_gift.alreadyGiven });
			}
		}
		
		private bool m_buttonSendDiscouraged;
		/// <summary>
		/// Switches the send button's textures to the "_discouraged" variants. The default, "down"
		/// and "over" states all get the same suffix.
		/// </summary>
		public bool buttonSendDiscouraged {
			get {
				return m_buttonSendDiscouraged;
			}
			set {
				// Only a real change rebuilds the textures. The field starts false, so until it is
				// first set to true the button keeps the display elements it already had. Clearing
				// first stops the three states from being added on top of the old ones.
				if (m_buttonSendDiscouraged != value) {
					m_buttonSendDiscouraged = value;
					
					string suffix = m_buttonSendDiscouraged ? "_discouraged" : string.Empty;

					m_button_send.clearDisplayElements();
					m_button_send.addDisplayElement(new UGUI_DisplayElement3x3Bitmap() {
						m_state								= string.Empty,
						icon_data							= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button" + suffix),
						m_rectangle							= new UnityEngine.Rect(0f, 0f, 0f, 0f),
						m_rule_h							= UGUI_Component.EPositioning.eAbsolute,
						m_rule_v							= UGUI_Component.EPositioning.eAbsolute,
						const_left							= 5f,
						const_right							= 5f,
						const_top							= 5f,
						const_bottom						= 5f,
						m_width_mode						= UGUI_Component.ESizeMode.ePercentage,
						m_height_mode						= UGUI_Component.ESizeMode.ePercentage,
						horizontal_tiling					= false,
						vertical_tiling						= false,
					});
					m_button_send.addDisplayElement(new UGUI_DisplayElement3x3Bitmap() {
						m_state								= "down",
						icon_data							= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_down" + suffix),
						m_rectangle							= new UnityEngine.Rect(0f, 0f, 100f, 100f),
						m_rule_h							= UGUI_Component.EPositioning.eAbsolute,
						m_rule_v							= UGUI_Component.EPositioning.eAbsolute,
						const_left							= 5f,
						const_right							= 5f,
						const_top							= 5f,
						const_bottom						= 5f,
						m_width_mode						= UGUI_Component.ESizeMode.ePercentage,
						m_height_mode						= UGUI_Component.ESizeMode.ePercentage,
						horizontal_tiling					= false,
						vertical_tiling						= false,
					});
					m_button_send.addDisplayElement(new UGUI_DisplayElement3x3Bitmap() {
						m_state								= "over",
						icon_data							= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_hover" + suffix),
						m_rectangle							= new UnityEngine.Rect(0f, 0f, 320f, 54f),
						m_rule_h							= UGUI_Component.EPositioning.eAbsolute,
						m_rule_v							= UGUI_Component.EPositioning.eAbsolute,
						const_left							= 5f,
						const_right							= 5f,
						const_top							= 5f,
						const_bottom						= 5f,
						m_width_mode						= UGUI_Component.ESizeMode.ePercentage,
						m_height_mode						= UGUI_Component.ESizeMode.ePercentage,
						horizontal_tiling					= false,
						vertical_tiling						= false,
					});
				}
			}
		}
	}
}
