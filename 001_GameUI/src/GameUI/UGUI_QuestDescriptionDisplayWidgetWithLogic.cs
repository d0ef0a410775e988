/*
 * Fills the quest card from model objects using deferred updates. Setting quest, location or
 * questIndex stores the value, raises that property's own dirty flag and calls
 * invalidateProperties; commitProperties later handles each raised flag once and clears it, so
 * several assignments between commits cause only one refresh per property. createChildren must run
 * before the first commit, because updateQuest reads the task rows through an array that
 * createChildren fills.
 */
using System;
using UnityEngine;
using UGUI;
using SimpleGraphics;
using Missions;
using Locations;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Quest = Missions.Quest;
using Task = Missions.Task;

namespace GameUI
{
	public class UGUI_QuestDescriptionDisplayWidgetWithLogic : UGUI_QuestDescriptionDisplayWidget
	{
		private Quest m_currentQuest;
		private Location m_location;
		private int m_questIndex;
		
		private bool m_dirtyQuest = false;
		private bool m_locationDirty;
		private bool m_questIndexDirty;
		
		/// <summary>
		/// Read only inside updateQuest and it has no dirty flag of its own, so it must be set
		/// before the quest is committed; changing it afterwards does not redraw the rows.
		/// </summary>
		public bool m_showTasksResult = false;
		
		/// <summary>
		/// The length of 3 caps how many tasks can be shown, and the slots stay null until
		/// createChildren copies the rows from the base class.
		/// </summary>
		private UGUI_MissionTaskRow[] m_task_rows = new UGUI_MissionTaskRow[3];
		
		public UGUI_QuestDescriptionDisplayWidgetWithLogic()
		{
		}
		
		public Quest quest
		{
			get { return m_currentQuest; }
			set
			{
				m_currentQuest = value;
				m_dirtyQuest = true;
				invalidateProperties();
			}
		}
		
		public Location location
		{
			get { return m_location; }
			set
			{
				m_location = value;
				m_locationDirty = true;
				invalidateProperties();
			}	
		}
		
		public int questIndex
		{
			get { return m_questIndex; }
			set
			{
				m_questIndex = value;
				m_questIndexDirty = true;
				invalidateProperties();
			}
		}
		
		/// <summary>
		/// The base call must come first, since it creates the three rows that are then stored in
		/// the array.
		/// </summary>
		public override void createChildren()
		{
			base.createChildren();
			
			m_task_rows[0] = m_task_row0;
			m_task_rows[1] = m_task_row1;
			m_task_rows[2] = m_task_row2;
		}
		
		/// <summary>
		/// Each flag is cleared before its update runs.
		/// </summary>
		public override void commitProperties()
		{
			base.commitProperties();
			
			if (m_dirtyQuest)
			{
				m_dirtyQuest = false;
				updateQuest();
			}
			
			if (m_locationDirty)
			{
				m_locationDirty = false;			
				// Only location-dirty commits read m_location, to set both side icon paths.
				m_quest_icon_left.path = m_location.getPathToLeftIcon();
				m_quest_icon_right.path = m_location.getPathToRightIcon();
			}
			
			if (m_questIndexDirty)
			{
				m_questIndexDirty = false;	
				// The index is zero-based but displayed from one, so questIndex 0 shows "1" and
				// questIndex 4 shows "5".
				m_quest_number_label.text = ( questIndex + 1 ).ToString();
			}
		}
		
		private void updateQuest()
		{
			m_quest_name_label.text = m_currentQuest.Name;
			
			int i;
			// With 2 tasks, rows 0 and 1 are filled and the loop below blanks row 2; with 5 tasks,
			// only the first 3 are shown.
			int count = Mathf.Min(m_currentQuest.tasksInOrder.Count, m_task_rows.Length);
			for (i = 0; i < count ; i++)
			{
				// Row numbers restart at 1 for each quest.
				m_task_rows[i].m_number_label.text = string.Empty + (i+1);
				m_task_rows[i].m_desc_label.text = m_currentQuest.tasksInOrder[i].ColoredName;

				if (m_showTasksResult)
				{
					showTasksResult(m_currentQuest.tasksInOrder[i], m_task_rows[i]);
				}
			}
			
			// j starts from the i left over by the first loop, so only the rows without a task get
			// cleared, and a quest with fewer tasks leaves no stale text behind.
			for (int j = i; j < m_task_rows.Length; j++)
			{
				m_task_rows[j].m_number_label.text = string.Empty;
				m_task_rows[j].m_desc_label.text = string.Empty;
			}
		}
		
		private void showTasksResult(Task task, UGUI_MissionTaskRow taskDisplay)
		{
			// Replaces the ColoredName set just before with the plain Name, so the result color
			// applied below is the one that shows.
			taskDisplay.m_desc_label.text = task.Name;
			
			// Only ACCOMPLISHED counts as success; every other state is shown in red with the fail
			// icon.
			if (task.state == EnumTypes.MissionNodeState.ACCOMPLISHED)
			{
				setTaskCompleted( taskDisplay );
			}
			else
			{
				setTaskFailed( taskDisplay );
			}
		}
		
		private void setTaskCompleted(UGUI_MissionTaskRow taskDisplay)
		{
			taskDisplay.m_desc_label.content_color = ColorsHelper.green();
			// The icon is appended as a new child of the row on each call.
			taskDisplay.addChild( createIconOK() );
		}
		
		private void setTaskFailed(UGUI_MissionTaskRow taskDisplay)
		{
			taskDisplay.m_desc_label.content_color = ColorsHelper.red();
			taskDisplay.addChild( createIconFail() );
		}
		
		private UGUI_Icon createIconOK()
		{
			return new UGUI_Icon()
			{
				m_name = "m_icon_ok",
				width_mode = UGUI_Component.ESizeMode.eWrap,
				height_mode = UGUI_Component.ESizeMode.eWrap,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/summary_new/OK_medium" ),
				mode = UGUI_Icon.EMode.eOriginal
			};
		}
		
		private UGUI_Icon createIconFail()
		{
			return new UGUI_Icon()
			{
				m_name = "m_icon_failed",
				width_mode = UGUI_Component.ESizeMode.eWrap,
				height_mode = UGUI_Component.ESizeMode.eWrap,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/summary_new/X_medium" ),
				mode = UGUI_Icon.EMode.eOriginal
			};
		}
	}
}
