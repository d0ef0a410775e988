/*
 * Builds the free hunt summary window: a vertical list of task rows, each showing an icon, a name
 * and a row of awards. Assigning fhTasks copies the descriptions and marks them dirty.
 * commitProperties then clears the list box and creates one UGUI_FHSummaryTask per description,
 * filling it through setupUITaskFromDescription. Each task gets a slide-in animation on x, with
 * later tasks starting further right and taking longer. Clicking the continue button sends a
 * CONTINUE action through the callback given to the constructor.
 */
using UnityEngine;
using System.Collections.Generic;
using UGUI;
using Model;
using GameUI;

namespace GameUI
{
	// --------------------------------------------------
	// View UGUI_ViewFHSummaryWindow
	// --------------------------------------------------
	public class UGUI_ViewFHSummaryWindow : UGUI_FHSummaryWindow 
	{
		// --------------------------------------------------
		// Settings
		// --------------------------------------------------

		public class FHTaskDescription {
			/// <summary>
			/// "brown" and "silver" select those head icons; any other value, null included, falls
			/// back to gold.
			/// </summary>
			public string icon;
			public string name;
			public List<Award> awards = new List<Award>();

			public class Award {
				public PathInAssetBundle iconPath;
				/// <summary>
				/// Shown as plain digits through ToString.
				/// </summary>
				public uint amount;
				public string tooltip;
			}
		}

		// --------------------------------------------------
		// Internal Fields
		// --------------------------------------------------
		// Dirty Flags
		bool 			m_dirty_fhTasks = false;

		/// <summary>
		/// May be null; onClickContinue then does nothing.
		/// </summary>
		OnUserAction	m_callbackOnUserAction;

		List<FHTaskDescription> m_fhTasks = new List<FHTaskDescription>();

		// --------------------------------------------------
		// Properties
		// --------------------------------------------------
		public List<FHTaskDescription> fhTasks {
			get { return m_fhTasks; }
			set { 
				// Refills the same list in place. Passing null makes AddRange throw after Clear,
				// leaving no tasks and no dirty flag.
				m_fhTasks.Clear();
				m_fhTasks.AddRange(value);
				m_dirty_fhTasks = true;
				invalidateProperties();
			}
		}

		// --------------------------------------------------
		// CreateComponents
		// --------------------------------------------------
		public override void createChildren ()
		{
			base.createChildren ();
			m_button_continue.addEventListener(UGUI_Event.EType.eClick, onClickContinue);
			// Sets 45 units between task rows and makes the window fill its parent.
			m_vbox_tasks.gaps = 45;
			percent_width = 100.0f;
			percent_height = 100.0f;
		}

		// --------------------------------------------------
		// Constructor
		// --------------------------------------------------
		public UGUI_ViewFHSummaryWindow(OnUserAction onUserAction)
		{
			m_callbackOnUserAction = onUserAction;
		}

		// --------------------------------------------------
		// Processing
		// --------------------------------------------------
		public override void commitProperties ()
		{
			base.commitProperties ();

			if(m_dirty_fhTasks) {
				m_dirty_fhTasks = false;

				// Removes the previous rows so that assigning fhTasks again does not stack
				// duplicates.
				m_vbox_tasks.clearChildren();

				float startPosition = 750;
				// The start offset grows by 750 divided by count minus one per task. With 4 tasks,
				// dx is 250, so tasks start at x 750, 1000, 1250 and 1500. A single task starts at
				// 750 with dx 0.
				float dx = fhTasks.Count > 1 ? startPosition / (fhTasks.Count - 1) : 0;

				// Spreads an extra half second across the tasks. With 4 tasks, dt is about 0.167,
				// giving durations 0.5, 0.667, 0.833 and 1.0, so the last one always lands at 1.0
				// when there are two or more.
				float dt = fhTasks.Count > 1 ? 1.0f / 2 / (fhTasks.Count - 1) : 0;
				float startTime =  1.0f / 2;

				// Absolute positioning, with the box width fixed at 750.
				m_vbox_tasks.auto_layout = UGUI_Component.EPositioning.eAbsolute;
				m_vbox_tasks.width = startPosition;

				foreach(FHTaskDescription description in fhTasks) {
					UGUI_FHSummaryTask task = new UGUI_FHSummaryTask();
					m_vbox_tasks.addChild(task);

					setupUITaskFromDescription(task, description);

					// Each task eases out from its own start x to 0, so all tasks end left-aligned
					// but arrive one after another.
					task.enqueuePropertyAnimator("x", new UGUI.Animations.UGUI_FloatAnimator { m_from = startPosition, m_to = 0.0f, m_duration = startTime, looped = UGUI.Animations.UGUI_Animator.ELoop.NONE, m_easing = Easing.EasingType.EASE_OUT }, false);
					startPosition += dx;
					startTime += dt;
				}
			}
		}

		void setupUITaskFromDescription(UGUI_FHSummaryTask uiTask, FHTaskDescription description) {
			// The icon is chosen from the description's icon string by findEventIconData.
			uiTask.m_icon_symbol.icon_data = findEventIconData(description.icon);
			uiTask.m_label_name.text = description.name;

			// Caption placed first in the awards row, ahead of the award entries.
			UGUI_Label labelAwards = new UGUI_Label {
				text = Common.GetText("free.hunt.summary.label.awards"),
				font_name = "bebasneue",
				font_size = 22,
				show_text_shadow = true, 
				shadow_color = new Color(0, 0, 0, 1.0f), 
				shadow_offset = new Vector2(0, -2),
			};

			uiTask.m_hbox_awards.addChild(labelAwards);


			// One entry per award, showing its amount, icon and a tooltip centred above it.
			foreach(FHTaskDescription.Award award in description.awards) {

				UGUI_FHAward uiAward = new UGUI_FHAward();
				uiTask.m_hbox_awards.addChild(uiAward);

				uiAward.m_label_amount.text = award.amount.ToString();
				uiAward.m_icon_item.path = award.iconPath;
				uiAward.mouse_opaque = true;
				uiAward.tooltip_text = award.tooltip;
				uiAward.show_tooltip = true;
				uiAward.tooltip_positioning=new UGUI_Component.TooltipPositioning
				{
					rule_h=UGUI_Component.EPositioning.eCenter,
					rule_v=UGUI_Component.EPositioning.eTop,
					offset_h=0,
					offset_v=0
				};
			}

			// The zero-alpha color makes this second caption invisible, though it is still added
			// as the last child of the awards row.
			UGUI_Label testLabel = new UGUI_Label{
				text = Common.GetText("free.hunt.summary.label.awards"),
				font_name = "bebasneue",
				font_size = 22,
				show_text_shadow = true, 
				shadow_color = new Color(0, 0, 0, 1.0f), 
				shadow_offset = new Vector2(0, -2),
				 color = new Color(0, 0, 0, 0)
			};
			
			uiTask.m_hbox_awards.addChild(testLabel);
		}

		/// <summary>
		/// Only "brown" and "silver" are matched exactly; every other value returns the gold head.
		/// </summary>
		SimpleGraphics.IconData findEventIconData(string icon) {
			if (icon == "brown")
				return UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/summary/summary_event_bronze_head");
			else if (icon == "silver")
				return UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/summary/summary_event_silver_head");
			else
				return UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/summary/summary_event_gold_head");
		}

		/// <summary>
		/// Same string mapping as findEventIconData, returning a color instead: bronze, silver, or
		/// gold as the fallback.
		/// </summary>
		Color findEventColor(string icon) {
			if (icon == "brown")
				return new Color32(168, 92, 55, 255);
			else if (icon == "silver")
				return new Color32(199, 199, 199, 255);
			else
				return new Color32(249, 179, 30, 255);
		}

		// --------------------------------------------------
		// Event handlers
		// --------------------------------------------------
		void onClickContinue(UGUI_Event ev) {
			if(m_callbackOnUserAction!=null) {
				m_callbackOnUserAction(new UserAction(UserAction.EAction.CONTINUE));
			}
		}

		// --------------------------------------------------
		// Class UserAction
		// --------------------------------------------------
		public class UserAction
		{
			/// <summary>
			/// CONTINUE is the only action this window reports.
			/// </summary>
			public EAction action = EAction.CONTINUE;

			public enum EAction {
				CONTINUE
			}

			public UserAction(EAction action)
			{
				this.action=action;
			}
		}
		public delegate void OnUserAction(UserAction action);
	}
}
