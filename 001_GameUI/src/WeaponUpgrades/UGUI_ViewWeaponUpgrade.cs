/*
 * Builds a weapon upgrade screen and reports what the user does through one callback as a
 * UserAction. The screen shows four primary stat bars, up to six upgrade buttons in two rows,
 * region choice buttons, a buy widget, two locked widgets and a wait throbber. Callers set data
 * through properties: primaryStats, upgrades, regionsList, initialRegion, requirementToMeet and
 * showIconWait. Each setter stores the value, raises a matching dirty flag and calls
 * invalidateProperties. commitProperties then applies only the dirty parts, in a fixed order.
 * createChildren must run first, because every refresh step writes into widgets it builds. The
 * region buttons map to regions through a dictionary, which getCurrentRegion reads to find the
 * active region when it normalizes an accuracy requirement.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using GameUI;
using Items;
using Locations;
using Model;
using UGUI;
using StartNewQuest;


namespace WeaponUpgrades
{
	/// <summary>
	/// Fills the widgets of UGUI_WeaponUpgradeNew: stats box, additional info box, display, region
	/// holder, arrows, continue button and header label. Through ICenterUI it also exposes its
	/// center point.
	/// </summary>
	public class UGUI_ViewWeaponUpgrade: UGUI_WeaponUpgradeNew, ICenterUI
	{
		/// <summary>
		/// Receives each UserAction raised by this view. Every handler checks for null first, so
		/// with no delegate assigned, clicks and hovers are dropped.
		/// </summary>
		public delegate void OnUserAction( UserAction action );
		
		/// <summary>
		/// Only the fields that fit actionType are filled. region is set only for UPDATE_REGION,
		/// and upgrade only for BUY_UPGRADE and the two mouse hover types. Every other action
		/// leaves both null.
		/// </summary>
		public class UserAction
		{
			public enum EType
			{
				CLOSE,
				PREVIOUS,
				NEXT,
				BUY_UPGRADE,
				BUY_WEAPON_GOLD,
				BUY_WEAPON_SILVER,
				MOUSE_ENTERS_UPGRADE,
				MOUSE_LEAVES_UPGRADE,
				UPDATE_REGION,
			}
			
			public EType actionType;
			public Locations.Region region;
			public Items.Upgrade upgrade;
		}
		
		
		/// <summary>
		/// Single listener for all actions. Assigning it replaces any earlier delegate unless the
		/// caller combines delegates with +=.
		/// </summary>
		public OnUserAction m_callbackOnUserAction;
		
		/// <summary>
		/// Holds its own copy of the last assigned stats. m_dirtyPrimaryStats tells
		/// commitProperties to redraw the bars.
		/// </summary>
		private List<ProgressDescription> m_primaryStats = new List<ProgressDescription>();
		private bool m_dirtyPrimaryStats = false;

		private List<UpgradeDescription> m_upgrades = new List<UpgradeDescription>();
		private bool m_dirtyUpgrades = false;

		/// <summary>
		/// m_dirtyRegionsList rebuilds the buttons. m_dirtyRegion highlights the initial region and
		/// stays raised until the buttons dictionary exists.
		/// </summary>
		private List<Locations.Region> m_regionsList = new List<Locations.Region>();
		private Locations.Region m_initialRegion;
		private bool m_dirtyRegionsList = false;
		private bool m_dirtyRegion = false;

		/// <summary>
		/// Null means no requirement, so the bars are drawn with the empty marker icon and no red
		/// threshold.
		/// </summary>
		private StartNewQuest.ReqItem m_requirementToMeet;
		private bool m_dirtyRequirementToMeet = false;

		/// <summary>
		/// Created hidden in createWeaponDisplay. Its visibility changes only inside
		/// commitProperties, from m_showIconWait.
		/// </summary>
		private UGUI_IconSheetAnimation m_iconWait;
		private bool m_showIconWait = false;
		private bool m_dirtyIconWait = false;

		private UGUI_Label         m_label3DHelp;

		public UGUI_WeaponBuyWidget m_weapon_buy_widget;
		public UGUI_WeaponLockedWidget m_weapon_locked_widget;
		public UGUI_WeaponLockedByLevelWidget m_weapon_locked_by_level_widget;
		public UGUI_Icon m_icon_rendering;

		private UGUI_VBox m_vboxPrimaryStats;
		private UGUI_ProgressPrimaryUpgradeNew m_progressPrimaryDamage;
		private UGUI_ProgressPrimaryUpgradeNew m_progressPrimaryRange;
		private UGUI_ProgressPrimaryUpgradeNew m_progressPrimaryAccuracy;
		private UGUI_ProgressPrimaryUpgradeNew m_progressPrimaryClip;
		private UGUI_WeaponSpecialModifiersWidget m_specialModifiersWidget;
		
		public UGUI_VBox        m_upgradesContainer;
		private UGUI_HBox m_upgradesFirstRow;
		private UGUI_HBox m_upgradesSecondRow;
		
		// key - regionButton
		// value - region
		private Dictionary<UGUI_RegionChooseButton, Locations.Region> m_regionButtonsDictionary;
		/// <summary>
		/// Filled once in addPrimaryProgress with exactly four stat types. A stat of any other type
		/// makes refreshPrimaryStats throw.
		/// </summary>
		private Dictionary<ProgressDescription.EType, UGUI_ProgressPrimaryUpgradeNew> m_primaryProgresses = new Dictionary<ProgressDescription.EType, UGUI_ProgressPrimaryUpgradeNew>();


		public List<ProgressDescription> primaryStats 
		{
			get 
			{
				return m_primaryStats;
			}
			
			set 
			{
				// Clearing then copying means later changes to the caller's list don't reach the
				// view. A null value clears the old contents and then throws from AddRange.
				m_primaryStats.Clear();
				m_primaryStats.AddRange(value);
				m_dirtyPrimaryStats = true;
				invalidateProperties();
			}
		}
		
		public List<UpgradeDescription> upgrades 
		{
			get
			{
				return m_upgrades;
			}
			
			set
			{
				m_upgrades.Clear();
				m_upgrades.AddRange(value);
				m_dirtyUpgrades = true;
				invalidateProperties();
			}
		}
		
		public List<Locations.Region> regionsList 
		{
			get 
			{
				return m_regionsList;
			}
			set 
			{
				m_regionsList.Clear();
				m_regionsList.AddRange(value);
				m_dirtyRegionsList = true;
				invalidateProperties();
			}
		}
		
		public Locations.Region initialRegion
		{
			set
			{
				m_initialRegion = value;
				m_dirtyRegion = true;
				invalidateProperties();
			}
			get
			{
				return m_initialRegion;
			}
		}

		public StartNewQuest.ReqItem requirementToMeet
		{
			set
			{
				m_requirementToMeet = value;
				m_dirtyRequirementToMeet = true;
				invalidateProperties();
			}
			get
			{
				return m_requirementToMeet;
			}
		}


		/// <summary>
		/// The setter invalidates only when the value actually changes, so setting the same value
		/// twice costs nothing.
		/// </summary>
		public bool showIconWait
		{
			get 
			{
				return m_showIconWait;
			}

			set
			{
				if( m_showIconWait != value )
				{
					m_showIconWait = value;
					m_dirtyIconWait = true;
					invalidateProperties();
				}
			}
		}

		/// <summary>
		/// Unlike the showIconWait setter, this always raises the dirty flag, even when the
		/// throbber is already hidden.
		/// </summary>
		public void hideIconWait()
		{
			m_showIconWait = false;
			m_dirtyIconWait = true;

			invalidateProperties();
		}

		/// <summary>
		/// base.createChildren must run first, since the steps below use m_stats_label,
		/// m_additional_info_box, m_display and the buttons that it creates. The stat bars and
		/// upgrade rows must exist before the first commitProperties.
		/// </summary>
		public override void createChildren()
		{
			base.createChildren();

			mouse_opaque = true;

			m_stats_label.text = Common.GetText( "weapon.upgrade.stats.primary.title" );

			addStats();
			addUpgradesBox();
			addBuyingBox();
			addLockedInfo();
			addLockedByLevelInfo();

			m_arrow_left.addEventListener( UGUI_Event.EType.eClick, onPreviousWeapon );
			m_arrow_right.addEventListener( UGUI_Event.EType.eClick, onNextWeapon );
			
			createWeaponDisplay();
			createRenderingIcon();
			
			m_button_continue.addEventListener( UGUI_Event.EType.eClick, onClickClose );
		}

		/// <summary>
		/// The buy widget, both locked widgets and the upgrades container are all anchored
		/// top-center in m_additional_info_box, so they occupy the same area. This class never
		/// toggles their visibility; since they are public fields, the owner can.
		/// </summary>
		private void addBuyingBox()
		{
			m_weapon_buy_widget = new UGUI_WeaponBuyWidget();
			m_additional_info_box.addChild( m_weapon_buy_widget );

			m_additional_info_box.addRule( m_weapon_buy_widget, new UGUI_RelativeLayout.RuleDescription()
			                              {
												h_rule = EPositioning.eCenter,
												h_param = 0,

												v_rule = EPositioning.eTop,
												v_param = 0
											  } );

			m_weapon_buy_widget.m_buy_by_silver.text = Common.GetText( "button.buy" );
			m_weapon_buy_widget.m_buy_by_silver.addEventListener( UGUI_Event.EType.eClick, onPurchaseWeaponSilver );

			m_weapon_buy_widget.m_buy_by_gold.text = Common.GetText( "button.buy" );
			// Only the gold button hides its old-price label; the silver button keeps its own as
			// created.
			m_weapon_buy_widget.m_buy_by_gold.m_old_price.visible = false;
			m_weapon_buy_widget.m_buy_by_gold.addEventListener( UGUI_Event.EType.eClick, onPurchaseWeaponGold );
		}


		private void addLockedInfo()
		{
			m_weapon_locked_widget = new UGUI_WeaponLockedWidget();
			m_additional_info_box.addChild( m_weapon_locked_widget );

			m_additional_info_box.addRule( m_weapon_locked_widget, new UGUI_RelativeLayout.RuleDescription()
			                              {
												h_rule = EPositioning.eCenter,
												h_param = 0,

												v_rule = EPositioning.eTop,
												v_param = 0
											  } );
		}

		private void addLockedByLevelInfo()
		{
			m_weapon_locked_by_level_widget = new UGUI_WeaponLockedByLevelWidget();
			m_additional_info_box.addChild( m_weapon_locked_by_level_widget );

			// Sits 20 units lower than the buy and locked widgets, which use an offset of 0.
			m_additional_info_box.addRule( m_weapon_locked_by_level_widget, new UGUI_RelativeLayout.RuleDescription()
			                              {
												h_rule = EPositioning.eCenter,
												h_param = 0,

												v_rule = EPositioning.eTop,
												v_param = 20
											  } );
		}
		
		/// <summary>
		/// Stretches across the full width and height of m_display and is anchored bottom-center.
		/// Its zet_order is set to -1.
		/// </summary>
		private void createRenderingIcon()
		{
			m_icon_rendering = new UGUI_Icon();
			
			m_display.addChild( m_icon_rendering );
			m_icon_rendering.m_name = "m_icon_rendering";
			m_icon_rendering.percent_width = 100;
			m_icon_rendering.percent_height = 100;
			m_icon_rendering.zet_order = -1;
			
			m_icon_rendering.mode = UGUI_Icon.EMode.eStretch;
			
			m_display.addRule( m_icon_rendering, new UGUI_RelativeLayout.RuleDescription()
			                  {
									h_rule = EPositioning.eCenter,
									v_rule = EPositioning.eBottom,
									
									h_param = 0,
									v_param = 0
			                  } );
		}
		
		/// <summary>
		/// Starts hidden and loops. Its animation clock starts from Time.realtimeSinceStartup,
		/// which is unaffected by Time.timeScale, so it keeps animating while the game is paused.
		/// </summary>
		private void createWeaponDisplay()
		{
			m_iconWait = new UGUI_IconSheetAnimation();
			m_iconWait.loop = UGUI_IconSheetAnimation.ELoop.LOOP;
			m_iconWait.setFrames( "GUI_Elements/common_new/throbber/throbber_", 1, 8, "00" );
			m_iconWait.width = 64.0f;
			m_iconWait.height = 64.0f;
			m_iconWait.mode = UGUI_Icon.EMode.eExpand;
			m_iconWait.visible = false;
			m_iconWait.animationStart = Time.realtimeSinceStartup;

			m_display.addChild(m_iconWait);
			
			m_display.addRule(m_iconWait, new UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = EPositioning.eCenter,
				h_param = 0.0f,
				
				v_rule = EPositioning.eCenter,
				v_param = 0.0f
			});
		}
		
		private void addStats()
		{
			addPrimaryStats();
			addPrimaryProgress();
		}
		

		#region PRIMARY
		/// <summary>
		/// The gap of -15 makes neighboring bars overlap vertically by 15 units. The whole box
		/// starts 15 units below the top of m_stats_box.
		/// </summary>
		private void addPrimaryStats() {
			m_vboxPrimaryStats = new UGUI_VBox();
			m_vboxPrimaryStats.percent_width = 100;
			m_vboxPrimaryStats.height_mode = ESizeMode.eWrap;
			m_vboxPrimaryStats.gaps = -15;
			
			m_stats_box.addRule(m_vboxPrimaryStats, new UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = EPositioning.eCenter,
				h_param = 0.0f,

				v_rule = EPositioning.eTop,
				v_param = 15.0f
			});
			
			m_stats_box.addChild(m_vboxPrimaryStats);
		}
		
		/// <summary>
		/// The order of addChild sets the order of the bars from top to bottom: damage, range,
		/// accuracy, clip. Dictionary.Add throws on a duplicate key, so this must run only once per
		/// view.
		/// </summary>
		private void addPrimaryProgress()
		{
			m_progressPrimaryDamage = new UGUI_ProgressPrimaryUpgradeNew();
			m_vboxPrimaryStats.addChild(m_progressPrimaryDamage);

			m_progressPrimaryDamage.m_label_name.text = Common.GetText( "weapon.upgrade.stats.progress.damage" );
			m_progressPrimaryDamage.m_type_icon.icon_data = UGUI_Manager.instance.m_textures_manager.get( "GUI_Elements/equipment_new/equipment_weapon_modifier_damage" );
			
			
			m_progressPrimaryRange = new UGUI_ProgressPrimaryUpgradeNew();
			m_vboxPrimaryStats.addChild(m_progressPrimaryRange);

			m_progressPrimaryRange.m_label_name.text = Common.GetText( "weapon.upgrade.stats.progress.range" );
			m_progressPrimaryRange.m_type_icon.icon_data = UGUI_Manager.instance.m_textures_manager.get( "GUI_Elements/equipment_new/equipment_weapon_modifier_range" );


			m_progressPrimaryAccuracy = new UGUI_ProgressPrimaryUpgradeNew();
			m_vboxPrimaryStats.addChild(m_progressPrimaryAccuracy);

			m_progressPrimaryAccuracy.m_label_name.text = Common.GetText( "weapon.upgrade.stats.progress.accuracy" );
			m_progressPrimaryAccuracy.m_type_icon.icon_data = UGUI_Manager.instance.m_textures_manager.get( "GUI_Elements/equipment_new/equipment_weapon_modifier_accuracy" );

			
			m_progressPrimaryClip = new UGUI_ProgressPrimaryUpgradeNew();
			m_vboxPrimaryStats.addChild(m_progressPrimaryClip);

			m_progressPrimaryClip.m_label_name.text = Common.GetText( "weapon.upgrade.stats.progress.clip" );
			m_progressPrimaryClip.m_type_icon.icon_data = UGUI_Manager.instance.m_textures_manager.get( "GUI_Elements/equipment_new/equipment_weapon_modifier_firearms" );


			m_progressPrimaryDamage.m_label_progress.rich_text = true;
			m_progressPrimaryRange.m_label_progress.rich_text = true;
			m_progressPrimaryAccuracy.m_label_progress.rich_text = true;
			m_progressPrimaryClip.m_label_progress.rich_text = true;

			// attaching widgets to the ids
			m_primaryProgresses.Add(ProgressDescription.EType.PRIMARY_DAMAGE, m_progressPrimaryDamage);
			m_primaryProgresses.Add(ProgressDescription.EType.PRIMARY_RANGE, m_progressPrimaryRange);
			m_primaryProgresses.Add(ProgressDescription.EType.PRIMARY_ACCURACY, m_progressPrimaryAccuracy);
			m_primaryProgresses.Add(ProgressDescription.EType.PRIMARY_CLIP, m_progressPrimaryClip);
		}
		
		private void addSpecialMofifiersWidget()
		{
			m_specialModifiersWidget = new UGUI_WeaponSpecialModifiersWidget();
			
			m_stats_box.addRule( m_specialModifiersWidget, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eCenter, h_param = 0, v_rule = EPositioning.eBottom, v_param = -20});
			
			m_stats_box.addChild(m_specialModifiersWidget);
		}
		
		/// <summary>
		/// Looks up each stat's bar by type and draws three layered bars, all scaled to regionMax:
		/// green shows progress, gray shows max and orange shows available. When a requirement
		/// applies, red marks its threshold. The additional info label shows when available equals
		/// max; otherwise the icon shows. Stats whose type has no bar throw, but only after the
		/// earlier stats were already drawn.
		/// </summary>
		private void refreshPrimaryStats()
		{
			for (int i = 0; i < primaryStats.Count; i++) 
			{
				UGUI_ProgressPrimaryUpgradeNew progress;
				if (m_primaryProgresses.TryGetValue(primaryStats[i].type, out progress))
				{
					progress.m_label_progress.text = primaryStats[i].richTextProgress;

					progress.m_progress_green.progress = primaryStats[ i ].progress;
					progress.m_progress_green.progress_max = primaryStats[ i ].regionMax;

					progress.m_progress_gray.progress = primaryStats[ i ].max;
					progress.m_progress_gray.progress_max = primaryStats[ i ].regionMax;

					progress.m_progress_orange.progress = primaryStats[ i ].available;
					progress.m_progress_orange.progress_max = primaryStats[ i ].regionMax;
			
					// Resets red on every pass so a threshold left from an earlier requirement
					// disappears when the new data no longer fails it.
					progress.m_progress_red.progress = 0;
					progress.m_progress_red.progress_max = 0;

					// Shows the localized text, a space and then regionMax, so a regionMax of 10
					// ends with " 10".
					progress.m_max_label.text = Common.GetText( "upgrade.max.level.btn" ) + " " + primaryStats[i].regionMax;

					if (primaryStats[i].available == primaryStats[i].max)
					{
						progress.m_additional_info_label.visible = true;
						progress.m_additional_info_icon.visible = false;
					}
					else
					{
						progress.m_additional_info_label.visible = false;
						progress.m_additional_info_icon.visible = true;
					}
			
					// Any non-null requirement switches every bar to the ok icon and the
					// requirement label format. The block below may then downgrade a single bar to
					// failed.
					if (m_requirementToMeet != null)
					{
						progress.m_additional_info_icon.icon_data = UGUI_Manager.instance.m_textures_manager.get( "GUI_Elements/equipment_new/equipment_weapon_modifier_ok" );
				
						progress.m_label_progress.text =  
							StatsHelper.createStringRequirementProgress(primaryStats[i].progress, primaryStats[i].max, true, primaryStats[i].available, "0");
					}
					else
					{					
						progress.m_additional_info_icon.icon_data = UGUI_Manager.instance.m_textures_manager.get( "GUI_Elements/equipment_new/equipment_weapon_modifier_empty" );
					}
			
					// Only the first weapon requirement is checked, and only against the bar whose
					// type equals getStatisticType.
					if (m_requirementToMeet != null && m_requirementToMeet.weaponRequirements.Count > 0)
					{
						if (m_requirementToMeet.weaponRequirements[0].cond.Min != null ||
						   		m_requirementToMeet.weaponRequirements[0].cond.Max != null )
						{			

							ReqField statDescr = m_requirementToMeet.weaponRequirements[0];
							if (primaryStats[i].type == statDescr.getStatisticType())
							{			
								float requirementStat;
								// When both bounds are set, Min wins. A Max is first passed
								// through normalizeAccuracy for the region from getCurrentRegion,
								// so the region buttons must already be current.
								if (statDescr.cond.Min != null)
								{
									requirementStat = (float)statDescr.cond.Min;	
								}
								else
								{
									requirementStat = StatsHelper.normalizeAccuracy((float)statDescr.cond.Max, getCurrentRegion());
								}
								
								// For example, with regionMax 10, progress 4 and Min 6, the red
								// bar is drawn to 6 of 10, the icon becomes failed and the label
								// is rebuilt with false. With progress 7, the bar keeps its ok
								// state.
								if (primaryStats[i].progress < requirementStat)
								{
									progress.m_progress_red.progress = requirementStat;
									progress.m_progress_red.progress_max = primaryStats[ i ].regionMax;
			
				
									progress.m_additional_info_icon.icon_data = UGUI_Manager.instance.m_textures_manager.get( "GUI_Elements/equipment_new/equipment_weapon_modifier_failed" );
					
									progress.m_label_progress.text = 
											StatsHelper.createStringRequirementProgress(primaryStats[i].progress, primaryStats[i].max, false, primaryStats[i].available, "0");
								}
							}
						}
					}
				}
				else
				{
					throw new System.Exception("incorrect progress type for primary: "+primaryStats[i].type);
				}
			}
		}
		#endregion
		
		/// <summary>
		/// A vertical box of two left-aligned horizontal rows, all sized to their content.
		/// refreshUpgrades fills the rows.
		/// </summary>
		private void addUpgradesBox()
		{	
			m_upgradesContainer = new UGUI_VBox();
			
			m_upgradesContainer.width_mode = ESizeMode.eWrap;
			m_upgradesContainer.height_mode = ESizeMode.eWrap;
			m_upgradesContainer.gaps = 10;
			m_upgradesContainer.auto_layout = EPositioning.eLeft;
			
			m_additional_info_box.addRule( m_upgradesContainer, new UGUI_RelativeLayout.RuleDescription() {h_rule = EPositioning.eCenter, h_param = 0, v_rule = EPositioning.eTop, v_param = 10} );
			m_additional_info_box.addChild( m_upgradesContainer );
			
			m_upgradesFirstRow = new UGUI_HBox();
			
			m_upgradesFirstRow.width_mode = ESizeMode.eWrap;
			m_upgradesFirstRow.height_mode = ESizeMode.eWrap;
			m_upgradesFirstRow.gaps = 10;
			m_upgradesFirstRow.auto_layout = EPositioning.eLeft;
			
			m_upgradesContainer.addChild( m_upgradesFirstRow );
			
			m_upgradesSecondRow = new UGUI_HBox();
			
			m_upgradesSecondRow.width_mode = ESizeMode.eWrap;
			m_upgradesSecondRow.height_mode = ESizeMode.eWrap;
			m_upgradesSecondRow.gaps = 10;
			m_upgradesSecondRow.auto_layout = EPositioning.eLeft;
			
			m_upgradesContainer.addChild( m_upgradesSecondRow );
			
		}
		
		/// <summary>
		/// The order matters. The region buttons are rebuilt before the initial region is
		/// highlighted, so both can be set in one pass. The requirement step runs after the
		/// highlight, so getCurrentRegion sees the new active button when it normalizes a Max
		/// requirement.
		/// </summary>
		public override void commitProperties()
		{
			base.commitProperties();
			
			if (m_dirtyUpgrades)
			{
				m_dirtyUpgrades = false;
				refreshUpgrades();
			}
				
			if (m_dirtyPrimaryStats)
			{
				m_dirtyPrimaryStats = false;				
				refreshPrimaryStats();
			}
		
			if (m_dirtyRegionsList)
			{
				m_dirtyRegionsList = false;
				createRegionIcons();
			}
		
			// If the regions list has not arrived yet, m_dirtyRegion stays raised and the
			// highlight is retried on a later pass, once the buttons exist.
			if (m_dirtyRegion && m_regionButtonsDictionary != null)
			{
				m_dirtyRegion = false;
				activateInitialRegionButton();
			}

			// The stats step above has already run in this pass, so the stats are refreshed here
			// again to redraw the red requirement bars in this same pass.
			if (m_dirtyRequirementToMeet)
			{
				m_dirtyRequirementToMeet = false;
				m_dirtyPrimaryStats = false;
				refreshPrimaryStats();
			}

			// Writes the stored flag to the throbber only here, so repeated show and hide calls
			// between passes collapse into one change.
			if (m_dirtyIconWait)
			{
				m_dirtyIconWait = false;
				m_iconWait.visible = m_showIconWait;
			}

		}

		/// <summary>
		/// Rebuilds both rows from scratch: items 0 to 2 go in the first row and items 3 to 5 in
		/// the second. With 5 upgrades, the rows hold 0,1,2 and 3,4. With 2 upgrades, the second
		/// loop runs from 2 to 2 and adds nothing. With 8 upgrades, items 6 and 7 are not shown.
		/// </summary>
		private void refreshUpgrades()
		{
			m_upgradesFirstRow.clearChildren();
			m_upgradesSecondRow.clearChildren();

			int position;
			for (position = 0; position < Math.Min(3, upgrades.Count); position++)
			{
				createUpgradeView(m_upgradesFirstRow, upgrades[position]);
			}

			for (int i = position; i < Math.Min(6, upgrades.Count); i++) {
				createUpgradeView (m_upgradesSecondRow, upgrades [i]);
			}
		}
		
		/// <summary>
		/// Builds one upgrade button. The lock icon shows for UNAVAILABLE. topOwned hides the buy
		/// button and registers no hover events. Any other upgrade reports mouse enter and leave
		/// and hides its max label. The tooltip text, modifiers and prices are copied from the
		/// description in every case.
		/// </summary>
		private void createUpgradeView(UGUI_Component parent, UpgradeDescription upgradeDesc)
		{
			UGUI_ViewButtonBuyUpgrade upgradeView = new UGUI_ViewButtonBuyUpgrade();
			parent.addChild( upgradeView );
			
			upgradeView.upgrade = upgradeDesc.upgrade;
			upgradeView.m_icon_lock.visible = upgradeDesc.upgradeType == UpgradeDescription.EType.UNAVAILABLE;

			// The level is appended directly to the localized label, with no separator added here.
			upgradeView.m_label_level.text = Common.GetText( "upgrade.level.label" ) + upgradeDesc.level;

			upgradeView.m_icon_item.path = upgradeDesc.pathToIcon;				
			upgradeView.m_highlight.visible = upgradeDesc.suggestBuy;

			if (!upgradeDesc.topOwned)
			{		
				upgradeView.report_mouse_over = true;
			
				upgradeView.m_button_buy.text = Common.GetText( "quest.start.hardware.button.upgrade" );
				
				upgradeView.addEventListener( UGUI_Event.EType.eMouseEnter, onMouseOverUpgrade );	
				upgradeView.addEventListener( UGUI_Event.EType.eMouseLeave, onMouseLeaveUpgrade );	
				
				upgradeView.m_button_buy.report_mouse_over = true;

				upgradeView.m_max_label.visible = false;
			}
			else
			{
				upgradeView.m_button_buy.visible = false;
			}
			
			// Only PURCHASABLE upgrades raise a buy action. Every other state has click generation
			// turned off, while its tooltip still shows.
			if (upgradeDesc.upgradeType == UpgradeDescription.EType.PURCHASABLE)
			{	 	
				upgradeView.addEventListener( UGUI_Event.EType.eClick, onPurchaseUpgrade );
			}
			else
			{
				upgradeView.generate_click = false;
			}
			upgradeView.show_tooltip = true;
			upgradeView.tooltip_positioning = new TooltipPositioning
			{
				rule_h = EPositioning.eCenter,
				offset_h = 0,
					
				rule_v = EPositioning.eTop,
				offset_v = 0,
			};

			upgradeView.tooltip_text = upgradeDesc.tooltipTitle;
			upgradeView.tooltipModifiers = upgradeDesc.tooltipModifiers;
			upgradeView.tooltipGold = upgradeDesc.tooltipGold;
			upgradeView.tooltipSilver = upgradeDesc.tooltipSilver;
		}
		
		/// <summary>
		/// Clears the old buttons and replaces the dictionary. Each button gets a 1-based number,
		/// so the first region is shown as 1.
		/// </summary>
		private void createRegionIcons()
		{			
			m_region_icons_holder.clearChildren();
			m_regionButtonsDictionary = new Dictionary<UGUI_RegionChooseButton, Locations.Region>();
			
			for (int i = 0; i < m_regionsList.Count; i++)
			{
				UGUI_RegionChooseButton regionButton = new UGUI_RegionChooseButton(m_regionsList[i], i+1);
				
				
				m_regionButtonsDictionary[regionButton] = m_regionsList[i];
				
				m_region_icons_holder.addChild(regionButton);
				regionButton.addEventListener(UGUI_Event.EType.eClick, onRegionIconClicked);
			}
		}

		private void onRegionIconClicked(UGUI_Event ev)
		{
			// Works only when a callback is set and the instigator's exact type is
			// UGUI_RegionChooseButton; a subclass would not match GetType. With no callback,
			// clicking does not even change the highlight.
			if (m_callbackOnUserAction != null && ev.current_instigator.GetType() == typeof(UGUI_RegionChooseButton))
			{
				// Deactivates every button before activating the clicked one, so exactly one
				// button is active afterwards.
				inactivateAllRegionButton();
				UGUI_RegionChooseButton btn = (UGUI_RegionChooseButton)ev.current_instigator;
				btn.active();
				
				m_callbackOnUserAction(new UserAction{actionType = UserAction.EType.UPDATE_REGION, region = m_regionButtonsDictionary[btn]});
			}
		}
		
		/// <summary>
		/// Returns the region of the first active button found. If no button is active, or the
		/// buttons do not exist yet, it falls back to m_initialRegion.
		/// </summary>
		private Locations.Region getCurrentRegion()
		{		
			if (m_regionsList != null && m_regionsList.Count > 0 && m_regionButtonsDictionary != null)
			{
				foreach(KeyValuePair<UGUI_RegionChooseButton, Locations.Region> entry in m_regionButtonsDictionary)
				{
					if (entry.Key.isActive())
					{
						return entry.Value;
					}
				}
				return m_initialRegion;
			}
			return m_initialRegion;
		}
		
		private void inactivateAllRegionButton()
		{
			foreach(KeyValuePair<UGUI_RegionChooseButton, Locations.Region> entry in m_regionButtonsDictionary)
			{
				entry.Key.inactive();
			}
		}
		
		/// <summary>
		/// Activates the first button whose region equals m_initialRegion by ==. If none matches,
		/// no button is active, and getCurrentRegion falls back to m_initialRegion.
		/// </summary>
		private void activateInitialRegionButton()
		{
			foreach(KeyValuePair<UGUI_RegionChooseButton, Locations.Region> entry in m_regionButtonsDictionary)
			{
				if (entry.Value == m_initialRegion)
				{
					entry.Key.active();
					return;
				}
			}
		}
		
		/// <summary>
		/// Reads ev.instigator, and drops the event when it is not an upgrade button or no callback
		/// is set.
		/// </summary>
		private void onMouseOverUpgrade(UGUI_Event ev)
		{			
			UGUI_ViewButtonBuyUpgrade viewUpgrade = ev.instigator as UGUI_ViewButtonBuyUpgrade;
			
			if (viewUpgrade != null && m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction( new UserAction { actionType = UserAction.EType.MOUSE_ENTERS_UPGRADE, upgrade = viewUpgrade.upgrade } );
			}
		}
		
		
		private void onMouseLeaveUpgrade(UGUI_Event ev)
		{
			UGUI_ViewButtonBuyUpgrade viewUpgrade = ev.instigator as UGUI_ViewButtonBuyUpgrade;
			
			if (viewUpgrade != null && m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction( new UserAction { actionType = UserAction.EType.MOUSE_LEAVES_UPGRADE, upgrade = viewUpgrade.upgrade } );
			}
		}

		
		private void onPurchaseUpgrade(UGUI_Event ev)
		{
			// Stops the click here so it does not also reach the containers above the upgrade
			// button.
			ev.stop_propagation = true;
			
			UGUI_ViewButtonBuyUpgrade viewUpgrade = ev.current_instigator as UGUI_ViewButtonBuyUpgrade;

			if (viewUpgrade != null && m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction( new UserAction { actionType = UserAction.EType.BUY_UPGRADE, upgrade = viewUpgrade.upgrade } );
			}
		}

		/// <summary>
		/// The weapon purchase actions carry no region or upgrade, so the listener must know which
		/// weapon is on show.
		/// </summary>
		private void onPurchaseWeaponGold(UGUI_Event ev)
		{
			ev.stop_propagation = true;
			
			if (m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction( new UserAction { actionType = UserAction.EType.BUY_WEAPON_GOLD } );
			}
		}
		
		private void onPurchaseWeaponSilver(UGUI_Event ev)
		{
			ev.stop_propagation = true;
			
			if (m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction( new UserAction { actionType = UserAction.EType.BUY_WEAPON_SILVER } );
			}
		}

		private void onClickClose(UGUI_Event ev)
		{
			if (m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction( new UserAction { actionType = UserAction.EType.CLOSE } );
			}
		}
		
		private void onNextWeapon( UGUI_Event ev )
		{
			if (m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction( new UserAction { actionType = UserAction.EType.NEXT } );
			}
		}
		
		private void onPreviousWeapon( UGUI_Event ev )
		{
			if (m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction( new UserAction { actionType = UserAction.EType.PREVIOUS } );
			}
		}

		/// <summary>
		/// Takes half the view's own width and height and converts that point from window to
		/// desktop coordinates.
		/// </summary>
		public Vector2 Center()
		{
			return transformWindowToDesktop( new Vector2( rectangle.width, rectangle.height ) * 0.5f);
		}
		
		/// <summary>
		/// Copies the weapon's name and name color into the header. A null weapon throws a
		/// NullReferenceException here.
		/// </summary>
		public void setWeaponHeaderTextFor(Weapon weapon)
		{
			m_header_label.text = weapon.Name;
			m_header_label.content_color = weapon.weaponNameColor;
		}
	}
}
