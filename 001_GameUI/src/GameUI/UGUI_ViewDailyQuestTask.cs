/*
 * Drives one daily-quest task card. fillTask builds the reward row and picks one of three looks: a
 * question mark, the active look with progress, or the accomplished look. The enter-frame handlers
 * play a card animation that swaps the look partway through. When a task change is to be animated,
 * fillTask first shows the look from before the change, and the animation then reveals the new
 * one. The handlers share m_flaPlr and m_animationStage: while a player exists an animation is
 * running, and the stage counter makes each swap happen once.
 */
using System;
using UnityEngine;
using Model;
using GameUI;
using UGUI;
using FlashAnimation;
using Missions;
using ClientConnection.EnumTypes;
using Sounds;

namespace GameUI
{
	public class UGUI_ViewDailyQuestTask : UGUI_DailyQuestTask
	{
		/// <summary>
		/// Plays the card sound without filter, volume or pitch effects, after a 0.2 second delay.
		/// </summary>
		private SoundConfig soundConfig = new SoundConfig(){ignoreFilterEffects = true, ignoreVolumeEffects = true, ignorePitchEffects = true, delayBeforeFirst=0.2f};
		
		public delegate void OnAnimationEnd();
		/// <summary>
		/// Called once, when either animation finishes; the window uses it to start the next card's
		/// animation.
		/// </summary>
		public OnAnimationEnd onAnimationEnd;

		private UGUI_FlashPlayer m_flaPlr;
		private FLAMovie m_flaMov;
		/// <summary>
		/// Stage 0 lasts until frame 7, when the card is blanked. Stage 1 lasts until frame 25,
		/// when the new look appears. Stage 2 lasts until frame 39, when the player is removed.
		/// </summary>
		private int m_animationStage;

		private MissionNodeState? m_currentState;
		private Missions.Task m_task;

	    public void fillTask(Missions.Task task, int taskNumber, bool animateTaskChange)
		{
			m_task = task;
			m_label_title.text = Common.GetText("window.daily.quest.task").Replace("{count}", taskNumber.ToString());
			m_hbox_rewards.auto_layout = UGUI_Component.EPositioning.eCenter;
			m_hbox_rewards.width_mode = UGUI_Component.ESizeMode.eWrap;
			bool first = true;
			// A separator goes between rewards and never before the first, so n rewards add n-1
			// separators.
			foreach(var item in task.rewards)
			{
				if (first)
				{
					first = false;
				} else {
					var separatorIcon = new UGUI_Icon();
					m_hbox_rewards.addChild(separatorIcon);
					separatorIcon.width = 2;
					separatorIcon.height = 49;
					separatorIcon.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator");
				}
				
				var rewardIcon = new UGUI_ViewDailyQuestReward(item);
				rewardIcon.width_mode = UGUI_Component.ESizeMode.eExplicit;
				rewardIcon.width = 100;
				m_hbox_rewards.addChild(rewardIcon);
			} 

			// With animateTaskChange the card starts one step back: an accomplished task first
			// shows as active, and an active one as unaccomplished. The later animation moves it
			// forward. Any other state sets no look here.
			switch (task.state)
			{
				case MissionNodeState.ACCOMPLISHED:
					if (animateTaskChange)
					{
						setActiveState();
					}else{
						setAccomplishedState();
					}
				break;
				
				case MissionNodeState.ACTIVE:
					if (animateTaskChange)
					{
						setUnaccomplishedState();
					}else{
						setActiveState();
					}
				break;

				case MissionNodeState.UNACCOMPLISHED:
					setUnaccomplishedState();
				break;
			}
		}
		
		private void setAccomplishedState()
		{
			m_qmark.visible = false;
			m_content.visible = true;
			m_done.visible = true;
			m_desc.visible = false;
			m_icon.visible = false;
			m_progress.visible = false;
			m_btn.visible = false;
			m_label_title.visible = true;
			foreach(var _el in m_display_elements)
			{
				_el.m_visible = true;
			}
			m_label_rewards.text = Model.Common.GetText("window.daily.quest.rewards.given");
			m_currentState = MissionNodeState.ACCOMPLISHED;
		}
		
		private void setActiveState()
		{
			m_qmark.visible = false;
			m_content.visible = true;
			m_done.visible = false;
			m_desc.visible = true;
			m_desc.rich_text = true;
			m_desc.text = m_task.ColoredName;
			
			m_icon.visible = true;
			m_icon.path = m_task.getIcon();
			
			m_progress.visible = true;
			m_progress_value.text = m_task.ActionsAccomplished + "/" + m_task.ActionsRequired;
			// Fills a 240-wide track in proportion to progress; for example, 3 of 4 actions gives
			// a width of 180.
			m_bar.width = (240.0f * m_task.ActionsAccomplished) / m_task.ActionsRequired;
			m_bar.height = 19f;
			
			m_btn.visible = false;
			m_label_title.visible = true;
			foreach(var _el in m_display_elements)
			{
				_el.m_visible = true;
			}
			m_label_rewards.text = Model.Common.GetText("window.daily.quest.rewards");
			m_currentState = MissionNodeState.ACTIVE;
		}
		
		private void setUnaccomplishedState()
		{
			m_qmark.visible = true;
			m_content.visible = false;
			m_btn.visible = false;
			m_label_title.visible = true;
			foreach(var _el in m_display_elements)
			{
				_el.m_visible = true;
			}
			m_currentState = MissionNodeState.UNACCOMPLISHED;
		}
		
		/// <summary>
		/// Blanks the card between animation frames 7 and 25. Unlike the other look setters, it
		/// leaves m_currentState as it was.
		/// </summary>
		private void setHiddenState()
		{
			m_qmark.visible = false;
			m_content.visible = false;
			m_btn.visible = false;
			m_label_title.visible = false;
			foreach(var _el in m_display_elements)
			{
				_el.m_visible = false;
			}
		}

		public bool isPlaying
		{
			get
			{
				return m_flaPlr != null;
			}
		}
		
		/// <summary>
		/// The first call after registration only starts the animation and the sound; later calls
		/// step through the stages as frames pass. Each step waits for a frame threshold rather
		/// than an exact frame, so a skipped frame still triggers the step on the next call.
		/// </summary>
		public void animateToActive(UGUI_Event ugui_event)
		{
			if (!isPlaying)
			{
				initFlaPlayer();
				SoundsManager.Get.playGUISound(GUISound.DAILY_QUEST_CARD, soundConfig);
			} else {
				float frame = m_flaPlr.player.currentFrame;
				if (m_animationStage == 0 && frame >= 7)
				{
					setHiddenState();
					m_animationStage++;
				} else if (m_animationStage == 1 && frame >= 25)
				{
					setActiveState();
					m_animationStage++;
				} else if (m_animationStage == 2 && frame >= 39)
				{
					// Removing and nulling the player makes isPlaying false again, and
					// unregistering stops further calls before onAnimationEnd runs.
					detachChild(m_flaPlr);
					m_flaPlr.visible = false;
					m_flaPlr = null;
					removeEventListener(UGUI_Event.EType.eEnterFrame, animateToActive);
					if (onAnimationEnd != null)
					{
						onAnimationEnd();
					}
				}
			}
		}
		
		/// <summary>
		/// Runs the same stages as animateToActive, but the card ends in the accomplished look.
		/// </summary>
		public void animateToAccomplished(UGUI_Event ugui_event)
		{
			if (!isPlaying)
			{
				initFlaPlayer();
				SoundsManager.Get.playGUISound(GUISound.DAILY_QUEST_CARD, soundConfig);
			} else {
				float frame = m_flaPlr.player.currentFrame;
				if (m_animationStage == 0 && frame >= 7)
				{
					setHiddenState();
					m_animationStage++;
				} else if (m_animationStage == 1 && frame >= 25)
				{
					setAccomplishedState();
					m_animationStage++;
				} else if (m_animationStage == 2 && frame >= 39)
				{
					detachChild(m_flaPlr);
					m_flaPlr.visible = false;
					m_flaPlr = null;
					removeEventListener(UGUI_Event.EType.eEnterFrame, animateToAccomplished);
					if (onAnimationEnd != null)
					{
						onAnimationEnd();
					}
				}
			}
		}
		
		/// <summary>
		/// Loads the card animation into a 370 by 463 player, centred horizontally with a -52 top
		/// offset. It plays once from frame 0 and resets the stage counter.
		/// </summary>
		private void initFlaPlayer()
		{
			m_flaMov = FlashAnimationUtils.loadAnimationFromResources("gui_elements/dailyquest/cardanimation/map_animation.xml");
			m_flaPlr = new UGUI_FlashPlayer();
			addChild(m_flaPlr);
			addRule(m_flaPlr, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eCenter, h_param = 0, v_rule = EPositioning.eTop, v_param = -52});
			m_flaPlr.width = 370;
			m_flaPlr.height = 463;
			m_flaPlr.movie = m_flaMov;
			m_flaPlr.player.gotoAndPlay(0.0f);
			m_flaPlr.player.m_loopingType = FLAPlayer.ELoopingType.STOP_AT_END;
			m_flaPlr.player.playSpeed = 1;
			m_animationStage = 0;
		}
	}
}
