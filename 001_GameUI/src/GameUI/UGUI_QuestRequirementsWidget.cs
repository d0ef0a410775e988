/*
 * Shows a row of quest requirements, one panel per entry with a separator before each, inside a
 * fixed 550-wide horizontal box. Setting weaponRequirements copies the list and marks it dirty.
 * The next commitProperties rebuilds every child, showing the ok or failed panel for each entry.
 * It also wires each upgrade button to the callback with that entry's reqField. For one to three
 * entries the first separator is widened so the row sits centred.
 */
using System.Collections.Generic;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_QuestRequirementsWidget : UGUI_HBox
	{
		private UGUI_QuestRequirementsWidget.OnClickUgradeWeapon callback;

		private UGUI_RequirementIndicator[] m_req_indicators;

		private UGUI_Component[] m_separators;

		private bool m_dirtyWeaponRequirements;

		/// <summary>
		/// Owned copy of the last assigned list; the setter refills it instead of keeping the
		/// caller's reference.
		/// </summary>
		private List<StartNewQuest.RequirementsMet> m_weaponRequirements = new List<StartNewQuest.RequirementsMet>();

		public UGUI_QuestRequirementsWidget()
		{
			// centerIndicators splits the leftover part of this 550 width to centre the row.
			this.width = 550f;
			this.height = 90f;
		}

		public void setOnClickUpgradeWeaponCallback(UGUI_QuestRequirementsWidget.OnClickUgradeWeapon callback)
		{
			this.callback = callback;
		}

		public List<StartNewQuest.RequirementsMet> weaponRequirements
		{
			get
			{
				return this.m_weaponRequirements;
			}
			set
			{
				// Clearing before AddRange replaces the content; a null value would throw in
				// AddRange after the list was already emptied. Changing the list through the
				// getter sets no dirty flag, so no rebuild follows.
				this.m_weaponRequirements.Clear();
				this.m_weaponRequirements.AddRange(value);
				this.m_dirtyWeaponRequirements = true;
				this.invalidateProperties();
			}
		}

		public override void commitProperties()
		{
			base.commitProperties();
			if (this.m_dirtyWeaponRequirements)
			{
				// Cleared before the rebuild, so several assignments between two commits cost a
				// single rebuild.
				this.m_dirtyWeaponRequirements = false;
				this.refreshWeaponRequirements();
			}
		}

		private void refreshWeaponRequirements()
		{
			// Drops the previous row; both arrays are then sized to the new count, so an empty
			// list leaves them empty and nothing is shown.
			this.clearChildren();
			this.m_req_indicators = new UGUI_RequirementIndicator[this.weaponRequirements.Count];
			this.m_separators = new UGUI_Component[this.weaponRequirements.Count];
			for (int i = 0; i < this.weaponRequirements.Count; i++)
			{
				this.m_separators[i] = this.createSeparator();
				this.m_req_indicators[i] = this.createRequirementIndicator();
				this.m_req_indicators[i].visible = true;
				if (this.weaponRequirements[i].met)
				{
					this.setupRequirementOk(this.m_req_indicators[i], this.weaponRequirements[i]);
				}
				else
				{
					this.setupRequirementFailed(this.m_req_indicators[i], this.weaponRequirements[i]);
				}
				// Copied into a local declared inside the loop so each click handler reports its
				// own entry's field, not the last one.
				StartNewQuest.ReqField field = this.weaponRequirements[i].reqField;
				// The handler goes on the failed panel's button even for met entries, where that
				// panel is hidden. Propagation is stopped so parents never see the click. The
				// callback is read at click time, so it may be set after the rebuild; with none
				// set the click does nothing.
				this.m_req_indicators[i].m_requirement_failed.m_btn_upgrade.addEventListener(UGUI_Event.EType.eClick, delegate(UGUI_Event ev)
				{
					ev.stop_propagation = true;
					if (this.callback != null)
					{
						this.callback(field);
					}
				});
			}
			this.centerIndicators();
		}

		private void centerIndicators()
		{
			// Only one to three indicators are centred; with four or more the separators keep
			// their 35 width.
			if (this.m_req_indicators != null && this.m_req_indicators.Length < 4 && this.m_req_indicators.Length > 0)
			{
				int count = this.weaponRequirements.Count;
				float indicatorWidth = this.m_req_indicators[0].m_requirement_failed.width;
				float separatorWidth = this.m_separators[0].width;
				// Children run separator, indicator, separator, and so on, so the first separator
				// acts as a left margin. With 3 entries, 90-wide panels and 35-wide separators:
				// (550 - (3*90 + 2*35)) / 2 = 105.
				this.m_separators[0].width = (this.width - (count * indicatorWidth + (count - 1) * separatorWidth)) / 2f;
			}
		}

		private void setupRequirementOk(UGUI_RequirementIndicator req_indicator, StartNewQuest.RequirementsMet req)
		{
			req_indicator.m_requirement_failed.visible = false;
			req_indicator.m_requirement_ok.visible = true;
			req_indicator.m_requirement_ok.m_label_name.text = req.text;
			req_indicator.m_requirement_ok.m_label_amount.text = req.value;
		}

		private void setupRequirementFailed(UGUI_RequirementIndicator req_indicator, StartNewQuest.RequirementsMet req)
		{
			req_indicator.m_requirement_ok.visible = false;
			req_indicator.m_requirement_failed.visible = true;
			req_indicator.m_requirement_failed.m_label_name.text = req.text;
			req_indicator.m_requirement_failed.m_label_amount.text = req.value;
		}

		private UGUI_Component createSeparator()
		{
			UGUI_Component separator = new UGUI_Component();
			this.addChild(separator);
			separator.m_name = "m_separator";
			separator.x = 0f;
			separator.y = 0f;
			separator.width = 35f;
			separator.height = 100f;
			UGUI_DisplayElementResizableBitmap bitmap = new UGUI_DisplayElementResizableBitmap();
			bitmap.m_state = string.Empty;
			bitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator");
			bitmap.m_rectangle = new Rect(0f, 0f, 2f, 2f);
			bitmap.m_rule_h = UGUI_Component.EPositioning.eCenter;
			bitmap.m_rule_v = UGUI_Component.EPositioning.eCenter;
			bitmap.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			bitmap.m_height_mode = UGUI_Component.ESizeMode.eWrap;
			bitmap.horizontal_tiling = false;
			bitmap.vertical_tiling = false;
			separator.addDisplayElement(bitmap, false);
			return separator;
		}

		private UGUI_RequirementIndicator createRequirementIndicator()
		{
			UGUI_RequirementIndicator indicator = new UGUI_RequirementIndicator();
			this.addChild(indicator);
			indicator.m_name = "m_req";
			indicator.x = 0f;
			indicator.y = 0f;
			indicator.width_mode = UGUI_Component.ESizeMode.eWrap;
			indicator.percent_height = 100f;
			return indicator;
		}

		public delegate void OnClickUgradeWeapon(StartNewQuest.ReqField field);
	}
}
