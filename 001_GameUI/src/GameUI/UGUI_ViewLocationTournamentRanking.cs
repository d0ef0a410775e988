/*
 * Implements a tournament ranking view that takes data through ITournamentView setters and pushes
 * it into widgets later. Most setters copy their value, raise a dirty flag and call
 * invalidateProperties. commitProperties then applies and clears each raised flag, so repeated
 * setter calls between commits produce one update. The countdown skips this path:
 * setSecondsToFinish stores a value with a timestamp, and the frame handler recomputes the
 * remaining time every frame. Clicks on ranking rows come back through onUserAction and are
 * translated for the registered listener.
 */
using UnityEngine;
using System.Collections.Generic;
using UGUI;
using BasicTypes;

namespace GameUI
{
	public class UGUI_ViewLocationTournamentRanking : GameUI.UGUI_LocationTournamentRankingWindow, ITournamentView
	{
		private bool m_dirtyRecords = false;
		/// <summary>
		/// The records list holds the view's own copy, rebuilt by setRecords.
		/// </summary>
		private List<TournamentPlayerRecord> m_records = new List<TournamentPlayerRecord>();
		
		private bool m_dirtyDescription = false;
		private string m_mainDescription = string.Empty;
		
		private int m_secondsTillEnd = 0;
		private int m_secondsTimeStamp = 0; 
		
		private bool m_dirtyPathToMainIcon = false;
		private PathInAssetBundle m_pathToMainIcon = new PathInAssetBundle();
		
		private bool m_dirtyLocationName = false;
		private string m_locationName = string.Empty;
		
		private OnTournamentRankingUserAction m_userActionListener = null;
		
		public UGUI_ViewLocationTournamentRanking() : base()
		{
			
		}
		
		/// <interface name="ITournamentView" />
		public void setRecords(List<TournamentPlayerRecord> records)
		{
			// Clearing and then using AddRange keeps copies of the references, so later changes to
			// the caller's list don't reach the view. AddRange throws ArgumentNullException if
			// records is null.
			m_records.Clear();
			m_records.AddRange(records);
			m_dirtyRecords = true;
			invalidateProperties();
		}
		
		public void setDescription(string description)
		{
			m_mainDescription = description;
			m_dirtyDescription = true;
			invalidateProperties();
		}
		
		/// <summary>
		/// No dirty flag is set here because onEnterFrame reads these two fields every frame; the
		/// timestamp marks when the count began.
		/// </summary>
		public void setSecondsToFinish(int seconds)
		{
			m_secondsTillEnd = seconds;
			m_secondsTimeStamp = TimeStamp.getNowUTS();
		}
		
		public void setMainIcon(PathInAssetBundle iconPath)
		{
			m_pathToMainIcon = iconPath;
			m_dirtyPathToMainIcon = true;
			invalidateProperties();
		}
		
		public void setLocationText(string text)
		{
			m_locationName = text;
			m_dirtyLocationName = true;
			invalidateProperties();
		}
		
		/// <summary>
		/// A null listener is allowed; onUserAction then drops every action.
		/// </summary>
		public void setUserActionListener(OnTournamentRankingUserAction listener)
		{
			m_userActionListener = listener;
		}
		/// </interface>
		
		public override void createChildren()
		{
			base.createChildren();
			
			m_scroller.getClientArea().auto_layout = UGUI_Component.EPositioning.eLeft;
			
			// The countdown is redrawn on every frame event from here on.
			addEventListener(UGUI_Event.EType.eEnterFrame, onEnterFrame);
		}
		
		public override void commitProperties()
		{
			base.commitProperties();
			
			// Each block clears its flag before applying the value, so the next commit skips
			// values that haven't changed.
			if(m_dirtyRecords)
			{
				m_dirtyRecords = false;
				refreshRecords();
			}
			
			if(m_dirtyDescription)
			{
				m_dirtyDescription = false;
				m_label_description.text = m_mainDescription;
			}
			
			if(m_dirtyPathToMainIcon)
			{
				m_dirtyPathToMainIcon = false;
				m_icon_location.path = m_pathToMainIcon;
			}
			
			if(m_dirtyLocationName)
			{
				m_dirtyLocationName = false;
				m_label_location_name.text = m_locationName;
			}
		}
		
		private void refreshRecords()
		{
			// Every refresh discards all existing rows and builds one new row per record, in list
			// order.
			m_scroller.getClientArea().clearChildren();
			
			for(int i = 0; i < m_records.Count; ++i)
			{
				ViewTournamentRecord record = new ViewTournamentRecord();
				m_scroller.getClientArea().addChild(record);
				TournamentPlayerRecord old_record = m_records[i];
				
				record.profile = old_record.playerProfile;
				record.points = old_record.points;
				record.position = old_record.position;
				record.rewards = old_record.rewards;
				record.isPlayer = old_record.isPlayer;
				record.playerIndex = old_record.index;
				record.modelRecord = old_record.modelRecord;
				
				// Every row reports clicks to onUserAction, which forwards them to the listener.
				record.listenerOnUserAction = onUserAction;
			}
		}
		
		private void onUserAction(ViewTournamentRecord.UserAction action)
		{
			if(m_userActionListener != null)
			{
				// CLICK_POINTS is forwarded as CLICK_RECORD. Any action value not listed here is
				// ignored.
				switch(action.action)
				{
					case ViewTournamentRecord.UserAction.EAction.CLICK_PLAYER:
						m_userActionListener(new TournamentRankingViewUserAction{	action = TournamentRankingViewUserAction.EAction.CLICK_PLAYER,
							index = action.playerIndex, 
							playerId = action.playerId, 
							modelRecord = action.modelRecord
						}
					);
					break;
					
					case ViewTournamentRecord.UserAction.EAction.CLICK_POINTS:
						m_userActionListener(new TournamentRankingViewUserAction{	action = TournamentRankingViewUserAction.EAction.CLICK_RECORD,
							index = action.playerIndex,
							playerId = action.playerId,
							modelRecord = action.modelRecord
						}
					);
					break;
					
					case ViewTournamentRecord.UserAction.EAction.CLICK_MORE:
						m_userActionListener(new TournamentRankingViewUserAction{	action = TournamentRankingViewUserAction.EAction.CLICK_MORE,
							index = action.playerIndex,
							playerId = action.playerId,
							modelRecord = action.modelRecord
						}	);
					break;
				}
			}
		}
		
		private void onEnterFrame(UGUI_Event ev)
		{
			ev.stop_propagation = true;
			
			int current_timestamp = TimeStamp.getNowUTS();
			
			// Example: setSecondsToFinish(120) at time T, and a frame at T+30, gives
			// seconds_passed 30 and seconds_till_end 90.
			int seconds_passed = current_timestamp - m_secondsTimeStamp;
			int seconds_till_end = m_secondsTillEnd - seconds_passed;
			// Zero or a negative remainder shows the finished title, and the clock is given -1
			// instead of the remaining count.
			if(seconds_till_end > 0)
			{
				m_clock.m_label_title.text = Model.Common.GetText("tournament.clock.to.finish", null);
				ChampionshipUtils.setupClock(m_clock, seconds_till_end);
			}
			else
			{
				m_clock.m_label_title.text = Model.Common.GetText("tournament.clock.finished", null);
				ChampionshipUtils.setupClock(m_clock, -1);
			}
		}
	}
}
