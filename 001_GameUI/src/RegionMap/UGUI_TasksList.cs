/*
 * Shows a heading and a scrollable list with one UGUI_LocationActiveQuest row per Task. Setting
 * tasks copies the entries into an internal list, marks it dirty and calls invalidateProperties.
 * commitProperties then rebuilds every row from scratch.
 */
using System.Collections.Generic;
using UnityEngine;
using UGUI;

namespace RegionMap
{
	public class UGUI_TasksList : UGUI_VBox
	{
		public UGUI_TasksList():base()
		{
		}

		// properties
		public List<Task> tasks 
		{ 
			get { return m_tasks; } 
			// Clears and then copies, so later edits to the caller's list are not seen. A null
			// value makes AddRange throw after the old entries are already gone.
			set 
			{ 
				m_tasks.Clear(); m_tasks.AddRange(value); m_dirtyTasks = true; invalidateProperties();
			} 
		}
		
		/// <summary>
		/// Plain data for one row. Both strings are copied into labels unchanged, including null.
		/// </summary>
		public class Task
		{
			public string description = null;
			public string counter = null;
		}
		
		private List<Task> m_tasks = new List<Task>();
		private bool m_dirtyTasks = false;
		
		// skin elements
		private UGUI_Label m_labelName = null;
		private GameUI.UGUI_GreenScrollView m_scroller = null;
		private UGUI_VBox m_vboxItems = null;
		
		public override void createChildren()
		{
			base.createChildren ();
			
			percent_width = 100;
			percent_height = 100;
			auto_layout = EPositioning.eLeft;
			
			m_labelName = new UGUI_Label
			{
				text = Model.Common.GetText( "location.info.label.active.tasks"),
				width_mode = ESizeMode.eWrap,
				height_mode = ESizeMode.eWrap,
				font_name = "Arial_Bold",
				font_size = 14,
				show_text_shadow = true,
				shadow_color = new Color(0,0,0,1),
				shadow_offset = new Vector2(1,1),
				padding_left = 20,
				padding_right = 20,
				padding_top = 0,
				padding_bottom = 5
			};
			addChild(m_labelName);
			
			m_scroller = new GameUI.UGUI_GreenScrollView
			{
				percent_height = 100,
				percent_width = 100
			};
			addChild(m_scroller);
			
			// Right padding and gaps are set on the scroll view after it is added. The item box
			// below goes into its client area, not into this VBox.
			m_scroller.getClientArea().padding_right = 0;
			m_scroller.gaps = 10;
			
			m_vboxItems = new UGUI_VBox
			{
				percent_width = 100,
				height_mode = ESizeMode.eWrap,
				gaps = 3,
				auto_layout = EPositioning.eCenter
			};
			m_scroller.getClientArea().addChild(m_vboxItems);
		}
		
		public override void commitProperties()
		{
			base.commitProperties();
			if (m_dirtyTasks)
			{
				m_dirtyTasks = false;
				// The rebuild happens only when tasks has been set since the last commit.
				refreshTasks();
			}
		}
		
		private void refreshTasks()
		{
			// Removes all old rows, then creates one row per task: three tasks give three rows,
			// and an empty list leaves the box empty.
			m_vboxItems.clearChildren();
			for (int i=0; i<tasks.Count; i++)
			{
				UGUI_LocationActiveQuest item = new UGUI_LocationActiveQuest();
				m_vboxItems.addChild(item);
				item.percent_width = 100;
				item.m_label_description.text = tasks[i].description;
				item.m_label_counter.text = tasks[i].counter;
			}
		}
		
	}
}
