/*
 * Fills a gear buff slot with the buff icon, owned count, hotkey text and a 40-frame countdown
 * animation. Setting equipmentBuff or key only marks a dirty flag and invalidates.
 * commitProperties later copies each changed value into the child widgets once. createChildren
 * adds the animation sheet and hooks update to every frame. update reads the buff's remaining
 * time, picks an animation frame and, whenever the whole-second count changes, switches between
 * the countdown and the owned count with its shop limit.
 */
using System;
using UnityEngine;
using UGUI;
using Items;
using Model;

namespace GameUI {
	public class UGUI_ViewGearBuff : UGUI_GearBuff {
		private const int ANIMATION_FRAMES_COUNT = 40;

		private int m_lastFrame;

		/// <summary>
		/// Starting at -1 means the first update with a non-negative seconds count always refreshes
		/// the labels.
		/// </summary>
		private int m_lastSecondsLeft = -1;

		private UGUI_IconSheet m_animation;

		public UGUI_ViewGearBuff(){
		}

		private bool m_dirtyEquipmentBuff;
		private Items.EquipmentBuff m_equipmentBuff;
		public Items.EquipmentBuff equipmentBuff{
			get{ return m_equipmentBuff;}
			set{
				if(m_equipmentBuff != value){
					m_equipmentBuff = value;
				   	m_dirtyEquipmentBuff = true;
				    invalidateProperties ();
				}
			}
		}

		private bool m_dirtyKey;
		private string m_key;
		public string key {
			get{ return m_key;}
			set {
				if(m_key != value){
					m_key = value;
					m_dirtyKey = true;
					invalidateProperties ();
				} 
			}
		}
						
		public override void  commitProperties ()
		{
			base.commitProperties ();
			
			if(m_dirtyEquipmentBuff){
				m_dirtyEquipmentBuff = false;
				// A null buff resets the count to 0 but leaves the previous icon path in place.
				if(equipmentBuff != null) {
					m_buff_icon.path = m_equipmentBuff.getPathToIcon50x50();
					m_buff_number.text = PlayerInfo.Get.ownedCount(this.equipmentBuff).ToString();
				}else{
					m_buff_number.text = "0";
				}
			}

			if(m_dirtyKey){
				m_dirtyKey = false;
				m_buff_key.text = key;
			}
		}

		public override void createChildren ()
		{
			base.createChildren();

			m_animation = new UGUI_IconSheet (){
				width_mode = ESizeMode.eWrap,
				height_mode = ESizeMode.eWrap,
				mode = UGUI_Icon.EMode.eOriginal,
				visible = true,
				zet_order = 4
			};
			
			// Registers frames 0 through 39, one per ANIMATION_FRAMES_COUNT, with D4 as the number
			// format.
			m_animation.setFrames ("GUI_Elements/hud_new/buff_anim/buff_anim", 0, ANIMATION_FRAMES_COUNT - 1, "D4");
			addChild (m_animation);
			
			addEventListener (UGUI_Event.EType.eEnterFrame, update);
		}
		
		public void update(UGUI_Event ev) {			
			// With no buff assigned, the animation and labels are left unchanged.
			if (m_equipmentBuff == null) return;
			
			double timeLeftForBuff = Player.Get.equipmentBuffs.getTimeLeftForBuffType(m_equipmentBuff.type);
			
			// Rounds up, so 2.1 s left shows 3 and the label only reads 0 once the time is at or
			// below zero.
			var secondsLeft = Convert.ToInt32(Math.Ceiling(timeLeftForBuff));
			
			// Maps the fraction of time left onto frames 0 to 39. With 15 s left of 30, 0.5 * 39 =
			// 19.5, which Math.Round takes to the even value 20; a full duration gives 39 and zero
			// gives 0.
			int frame = Convert.ToInt32(Math.Round((timeLeftForBuff / m_equipmentBuff.duration) * (ANIMATION_FRAMES_COUNT-1)));
			if(frame != m_lastFrame){
				m_lastFrame = frame;
				m_animation.currentFrame = frame;
			}
			
			if (secondsLeft != m_lastSecondsLeft) {
				m_lastSecondsLeft = secondsLeft;
				
				// While the buff runs, only the timer is shown; the count and key are hidden.
				if (secondsLeft > 0) {
					m_buff_timer.text = secondsLeft.ToString();
					m_buff_timer.visible = true;
					
					m_buff_number.visible = false;
					m_buff_key.visible = false;
				} else {
					m_buff_timer.visible = false;
					
					var limit = Items.ShopItem.ByItem(equipmentBuff).limit;
					var countOwned = PlayerInfo.Get.ownedCount(equipmentBuff);
					
					// With a positive shop limit the count reads as owned/limit, for example 2/5;
					// otherwise it shows just the owned number.
					m_buff_number.text = (limit > 0 ? (countOwned + "/" + limit) : countOwned.ToString());
					
					m_buff_number.visible = true;
					m_buff_key.visible = true;
				}
			}
		}
	}
}
