/*
 * Wraps UGUI_BuyEnergy in a click-catching view that reports the user's choice through
 * m_onUserAction. The buy button reports BUY, while the close button or a click on the view itself
 * reports CLOSE. Setting energyPackage marks it dirty and invalidates properties. commitProperties
 * then shows the gold and silver prices and the icon, and decides whether buying is allowed.
 */
using Model;
using UnityEngine;
using GameUI;
using SimpleGraphics;
using UGUI;

namespace GameUI
{
	public class UGUI_ViewBuyEnergy : UGUI_VBox
	{
		public  enum  EUserAction
		{
			BUY,
			CLOSE
		}

		public delegate void OnUserAction(EUserAction action);

		private Items.ShopItem		m_energyPackage	    = null;
		private bool				m_dirtyEnergyPackage	= false;

		public OnUserAction m_onUserAction              = null;

		public UGUI_BuyEnergy m_uiBuyEnergy              = null;

		public UGUI_ViewBuyEnergy ()
		{
			width_mode           = ESizeMode.eWrap;
			height_mode          = ESizeMode.eWrap;

			// mouse_opaque together with generate_click lets the view receive clicks itself;
			// createChildren maps those clicks to CLOSE.
			mouse_opaque         = true;
			generate_click       = true;
		}

		public Items.ShopItem energyPackage
		{
			get
			{
				return m_energyPackage;
			}
			set
			{
				// Assigning the same package again does nothing. A new package is only applied
				// later, in commitProperties.
				if(m_energyPackage != value)
				{
					m_energyPackage			        = value;

					m_dirtyEnergyPackage	        = true;

					invalidateProperties();
				}
			}
		}

		public override void createChildren ()
		{
			base.createChildren ();

			m_uiBuyEnergy                   = new UGUI_BuyEnergy();
			addChild(m_uiBuyEnergy);
		
			// These lines need the panel's fields to exist right after addChild; UGUI_BuyEnergy
			// creates them in its createChildren.
			m_uiBuyEnergy.m_button_buy.text = Common.GetText("window.buy.energy.button.buy");
			m_uiBuyEnergy.m_label_title.text = Common.GetText("window.buy.energy.label.title");
			m_uiBuyEnergy.m_label_full.text = Common.GetText("window.buy.energy.label.full");
			
			m_uiBuyEnergy.m_button_buy.addEventListener(UGUI_Event.EType.eClick, onClickBuy);
			m_uiBuyEnergy.m_button_close.addEventListener(UGUI_Event.EType.eClick, onClickClose);
			
			addEventListener(UGUI_Event.EType.eClick, onClickClose);
			m_uiBuyEnergy.mouse_opaque = true;
			// The price labels and the icon stay hidden until commitProperties applies a package.
			m_uiBuyEnergy.m_label_coins.visible = false;
			m_uiBuyEnergy.m_label_banknotes.visible = false;
			m_uiBuyEnergy.m_icon_energy.visible = false;
			m_uiBuyEnergy.m_icon_energy.mode=UGUI_Icon.EMode.eOriginal;
		}
		public void disableBuyButton()
		{
			m_uiBuyEnergy.m_button_buy.enabled=false;
		}
		public void enableBuyButton()
		{
			m_uiBuyEnergy.m_button_buy.enabled=true;
		}
		public override void commitProperties ()
		{
			base.commitProperties();
			
			if(m_dirtyEnergyPackage)
			{
				m_dirtyEnergyPackage = false;
				// Re-enabling first also undoes an earlier disableBuyButton. The button is
				// disabled again only when the silver price exceeds the player's silver and there
				// is no gold price. Example: a silver price of 500 with 300 owned and no gold
				// price gives disabled; with a gold price of 10 added, it stays enabled.
				m_uiBuyEnergy.m_button_buy.enabled=true;
				// A null package yields null prices, which hides both price labels and the icon
				// below.
				Items.ItemRef gold = energyPackage!=null?energyPackage.Price(Model.SpecialType.GOLD):null;
				Items.ItemRef silver = energyPackage!=null?energyPackage.Price(Model.SpecialType.SILVER):null;
				if(gold!=null)
				{
					m_uiBuyEnergy.m_label_banknotes.visible=true;
					m_uiBuyEnergy.m_label_banknotes.text=gold.Amount.ToString();
				}
				else
				{
					m_uiBuyEnergy.m_label_banknotes.visible=false;
				}
				if(silver!=null)
				{
					m_uiBuyEnergy.m_label_coins.visible=true;
					m_uiBuyEnergy.m_label_coins.text=silver.Amount.ToString();
					if(Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.SILVER)<silver.Amount&&gold==null)
					{
						m_uiBuyEnergy.m_button_buy.enabled=false;
					}
				}
				else
				{
					m_uiBuyEnergy.m_label_coins.visible=false;
				}
				if(energyPackage!=null)
				{
					m_uiBuyEnergy.m_icon_energy.path=energyPackage.Item.getPathToIconShopList();
					m_uiBuyEnergy.m_icon_energy.visible=true;
				}
				else
				{
					m_uiBuyEnergy.m_icon_energy.visible=false;
				}
			}
		}

		private void onClickBuy(UGUI_Event ev)
		{
			// The event is marked with stop_propagation because the view itself also listens for
			// clicks and reports CLOSE.
			ev.stop_propagation = true;
			if(m_onUserAction!=null)
			{
				m_onUserAction(EUserAction.BUY);
			}
		}

		private void onClickClose(UGUI_Event ev)
		{
			ev.stop_propagation = true;
			if(m_onUserAction!=null)
			{
				m_onUserAction(EUserAction.CLOSE);
			}
		}
	}
}
