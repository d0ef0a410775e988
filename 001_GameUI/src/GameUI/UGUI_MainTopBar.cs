/*
 * Builds the main window's top bar from a back button on the left, a counters block in the middle,
 * an options block on the right, and two filler strips shown when the bar is wider than 950
 * pixels. createChildren creates these parts, registers for storehouse, profile and resize
 * changes, then forces a first value refresh. Public properties and model listeners only raise
 * dirty flags and call invalidateProperties; commitProperties later copies the values into the
 * children. The handler fields are read when listeners are registered, so they must be set before
 * createChildren; onDestroy removes the two model listeners.
 */
using Model;

namespace GameUI {

	/// <summary>
	/// Parent = main window background layout
	/// Place this class at the top of main window!
	/// </summary>
	public class UGUI_MainTopBar : UGUI.UGUI_RelativeLayout {
		/// <summary>
		/// The three part widths add up to 950 (132 + 730 + 88). At or below that width the parts
		/// sit side by side with no fillers.
		/// </summary>
		private const float				WINDOWED_WIDTH	= 950.0f;
		private const float				LEFT_WIDTH		= 132.0f;
		private const float				MIDDLE_WIDTH	= 730.0f;
		private const float				RIGHT_WIDTH		= 88.0f;

        public UGUI_MainTopBar() {
			percent_width				= 100;
			height						= 56;
			zet_order					= 3500;
		}
		
		/// <summary>
		/// Each field's value at createChildren time is what gets registered on its child, so
		/// assigning a field later does not change that registration.
		/// </summary>
		public UGUI.UGUI_OnEvent			onClickReturn		= null;
		public UGUI.UGUI_OnEvent			onClickAddEnergy	= null;
		public UGUI.UGUI_OnEvent			onClickAddNotes		= null;
		public UGUI.UGUI_OnEvent			onClickFullscreen	= null;
		public UGUI.UGUI_OnEvent			onClickOptions		= null;

		/// <summary>
		/// The setter marks a change only when the value differs, so setting the same value again
		/// causes no extra commit.
		/// </summary>
		public bool enabledButtonReturn{
			get{ return m_enabledButtonReturn; }
			set{
				if(m_enabledButtonReturn != value){
					m_enabledButtonReturn = value;
					m_dirtyEnabledButtonReturn = true;
					this.invalidateProperties();
				}
			}
		}

		public string localizedPhraseForReturnButton{
			get{ return m_localizedPhraseForReturnButton; }
			set{
				if(m_localizedPhraseForReturnButton != value){
					m_localizedPhraseForReturnButton = value;
					m_dirtyLocalizedPhraseForReturnButton = true;
					this.invalidateProperties();
				}
			}
		}

		#region UGUI
		public override void createChildren() {

			base.createChildren();
			createReturnButton();
			createCountersPart();
			createOptionsBar();
			createLeftFiller();
			createRightFiller();
			assignAllTooltips();
			
			// These two registrations are undone in onDestroy, so the two places must stay
			// matched.
			PlayerInfo.Get.storehouse.addListener(this.onItemsChange);	// IMPORTANT!
			PlayerInfo.Get.profile.addListener(this.onProfileChange);	// IMPORTANT!
			addEventListener(UGUI.UGUI_Event.EType.eResize, this.onResize);
			
			// No dirty flag has been set yet, so this makes the first commit fill in the counters.
			m_dirtyValues = true;	// Force property commit
		}

		public override void onDestroy()
		{
			PlayerInfo.Get.storehouse.removeListener(this.onItemsChange);
			PlayerInfo.Get.profile.removeListener(this.onProfileChange);
			base.onDestroy();
		}

		public override void commitProperties()
		{
			base.commitProperties();

			// refreshValues clears this flag only when the model is loaded, so an early call
			// leaves it set and the next commit tries again.
			if(m_dirtyValues)
				refreshValues();

			if(m_dirtyLocalizedPhraseForReturnButton){
				m_dirtyLocalizedPhraseForReturnButton = false;
				m_buttonReturn.text = Common.GetText(localizedPhraseForReturnButton);
			}

			if(m_dirtyEnabledButtonReturn){
				m_dirtyEnabledButtonReturn = false;
				// The caption shadow follows the enabled state, so a disabled button shows plain
				// text.
				m_buttonReturn.enabled = enabledButtonReturn;
				m_buttonReturn.show_text_shadow = enabledButtonReturn;
			}

			if(m_dirtyShowOptionsTooltip){
				m_dirtyShowOptionsTooltip = false;
				m_optionsTooltip.visible = showOptionsTooltip;
			}
		}


		/// <summary>
		/// Reads silver, gold, level, experience percent and energy from the player info and writes
		/// them into the middle block as text and progress values. Energy is shown as current/max:
		/// 7 of 20 gives the text 7/20 and a bar at 7 out of 20.
		/// </summary>
		private void refreshValues() {
			if(ModelSettings.get==null)
			{
				Log.Warning("UGUI_MainTopBar ignored the player changes, because model is not loaded yet");
				return;
			}

			m_dirtyValues = false;

			m_layoutMiddle.m_label_coins.text					= PlayerInfo.Get.storehouse.getSpecial(SpecialType.SILVER).ToString();
			m_layoutMiddle.m_label_notes.text					= PlayerInfo.Get.storehouse.getSpecial(SpecialType.GOLD).ToString();

			int percenntExp										= getExperienceProgress();
			m_layoutMiddle.m_label_percent_exp.text				= percenntExp.ToString() + "%";
			m_layoutMiddle.m_label_level.text					= PlayerInfo.Get.expLevel.Num.ToString();
			m_layoutMiddle.m_progress_exp.progress				= percenntExp;

			uint		currentEnergy							= PlayerInfo.Get.storehouse.getSpecial(SpecialType.ENERGY);
			int			max_energy_value						= ModelSettings.get.getInt("energyMax");
			m_layoutMiddle.m_progress_energy.progress			= currentEnergy;
			m_layoutMiddle.m_progress_energy.progress_max		= max_energy_value;
			m_layoutMiddle.m_label_energy.text					= currentEnergy.ToString()+"/"+max_energy_value.ToString();
		}

		private int getExperienceProgress() {
			return PlayerInfo.Get.levelProgressPercent;
		}

		private void createReturnButton() {
			// The starting enabled and shadow state come from the property, which is false unless
			// it was set before createChildren.
			m_buttonReturn			= new UGUI_ButtonTopBarBack{ enabled = this.enabledButtonReturn, show_text_shadow = this.enabledButtonReturn };
			this.addChild(m_buttonReturn);
			this.addRule(m_buttonReturn, new RuleDescription{ h_rule = EPositioning.eLeft, h_param = 0, v_rule = EPositioning.eTop, v_param = 0 });
			m_buttonReturn.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickReturn);
		}

		private void createCountersPart(){
			// The middle block starts right after the 132-pixel left part, and onResize moves it
			// when the fillers are shown.
			m_layoutMiddle			= new UGUI_TopBarMiddleCounters{ x = LEFT_WIDTH, y = 0 };
			this.addChild(m_layoutMiddle);

			// This handler runs every frame on the energy bar, which keeps the countdown text and
			// the add-energy button's state up to date.
			m_layoutMiddle.m_progress_energy.addEventListener(UGUI.UGUI_Event.EType.eEnterFrame, refreshEnergyTooltip);
			m_layoutMiddle.m_button_add_energy.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickAddEnergy);
			m_layoutMiddle.m_button_add_notes.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickAddNotes);

			// When this setting reads true, m_energy_plug is hidden; the energy tooltips are
			// assigned under the same check.
			if(ModelSettings.get.getBool("useEnergySystem", true))
				m_layoutMiddle.m_energy_plug.visible = false;
		}

		public bool showOptionsTooltip{
			get{ return m_showOptionsTooltip; }
			set{
				if(m_showOptionsTooltip != value){
					m_showOptionsTooltip = value;
					m_dirtyShowOptionsTooltip = true;
					this.invalidateProperties();
				}
			}
		}
		
		private void createOptionsBar() {
			m_layoutOptions = new UGUI_TopBarRightOptions();
			this.addChild(m_layoutOptions);
			this.addRule(m_layoutOptions, new RuleDescription{ h_rule = EPositioning.eRight, h_param = 0, v_rule = EPositioning.eTop, v_param = 0 });

			// Fullscreen reacts on mouse down, while the other buttons react on click.
			m_layoutOptions.m_button_fullscreen.addEventListener(UGUI.UGUI_Event.EType.eMouseDown, onClickFullscreen);
			m_layoutOptions.m_button_options.addEventListener(UGUI.UGUI_Event.EType.eClick, onClickOptions);


			m_optionsTooltip		= new UGUI_TooltipLH{
				tooltip_owner_positioning	= new TooltipPositioning{ rule_h = UGUI.UGUI_Component.EPositioning.eCenter, rule_v = UGUI.UGUI_Component.EPositioning.eBottom, offset_h = 0, offset_v = 0 },
				tooltipDirection = UGUI_TooltipLH.ETooltipDirection.eTop,
				text_to_show = Common.GetText("window.settings.hint"),
				visible = showOptionsTooltip
			};
			m_layoutOptions.m_button_options.addChild(m_optionsTooltip);
			m_layoutOptions.m_button_options.addRule(m_optionsTooltip, new RuleDescription { h_rule = EPositioning.eRight, h_param = 0, v_rule = EPositioning.eBottom, v_param = 60  });
			
			// Each frame, the tooltip's owner rectangle is set from the options button's active
			// rectangle converted to desktop coordinates, so the tooltip follows the button after
			// layout changes.
			m_optionsTooltip.addEventListener(UGUI.UGUI_Event.EType.eEnterFrame, (ev)=>{
				m_optionsTooltip.tooltip_owner_rect = m_layoutOptions.m_button_options.transformWindowToDesktop(m_layoutOptions.m_button_options.m_active_rectangle);
			});
		}

		private void createLeftFiller(){
			m_leftFiller			= new UGUI_TopBarLeftFiller();
			this.addChild(m_leftFiller);
			this.addRule(m_leftFiller, new RuleDescription{ h_rule = EPositioning.eLeft, h_param = LEFT_WIDTH, v_rule = EPositioning.eTop, v_param = 0 });
		}

		private void createRightFiller(){
			m_rightFiller			= new UGUI_TopBarRightFiller();
			this.addChild(m_rightFiller);
			// Offsets of 132 from the left and -88 from the right place the fillers next to the
			// back button and the options block.
			this.addRule(m_rightFiller, new RuleDescription{ h_rule = EPositioning.eRight, h_param = -RIGHT_WIDTH, v_rule = EPositioning.eTop, v_param = 0 });
		}

		private void assignAllTooltips()
		{
			assignTopBarTooltip(m_layoutMiddle.m_label_coins,			"top.bar.silver.tooltip");
			assignTopBarTooltip(m_layoutMiddle.m_label_notes,			"top.bar.gold.tooltip");
			assignTopBarTooltip(m_layoutMiddle.m_label_level,			"top.bar.lvl.tooltip");
			assignTopBarTooltip(m_layoutMiddle.m_label_percent_exp,		"top.bar.exp.tooltip");

			assignTopBarTooltip(m_layoutOptions.m_button_fullscreen,	"top.bar.fullscreen.tooltip");
			assignTopBarTooltip(m_layoutOptions.m_button_options,		"top.bar.options.tooltip");

			if(ModelSettings.get.getBool("useEnergySystem", true))
			{
				assignTopBarTooltip(m_layoutMiddle.m_icon_energy,			"top.bar.energy.tooltip.full");
				assignTopBarTooltip(m_layoutMiddle.m_progress_energy,		"top.bar.energy.tooltip.full");
			}
		}

		/// <summary>
		/// Turns on a component's tooltip: centred below it with a vertical offset of 22, with
		/// mouse_opaque set, and with the text looked up by key.
		/// </summary>
		private void assignTopBarTooltip(UGUI.UGUI_Component component, string xmlId){
			var tooltipPositioning					= new TooltipPositioning();
			{
				tooltipPositioning.rule_h				= EPositioning.eCenter;
				tooltipPositioning.offset_h				= 0;
				tooltipPositioning.rule_v				= EPositioning.eBottom;
				tooltipPositioning.offset_v				= 22;
			}
			component.show_tooltip				= true;
			component.mouse_opaque				= true;
			component.tooltip_positioning		= tooltipPositioning;
			component.tooltip_text				= Common.GetText(xmlId);
		}
		#endregion //UGUI

		#region listeners
		/// <summary>
		/// Both model listeners only mark the values dirty. The actual read happens once in the
		/// next commit, however many changes arrive before it.
		/// </summary>
		private void onItemsChange(Model.Storehouse.EChangeType changedType) {
			m_dirtyValues = true;
			this.invalidateProperties();
		}
		
		private void onProfileChange() {
			m_dirtyValues = true;
			this.invalidateProperties();
		}
		
		/// <summary>
		/// At full energy, or with the server disabled, this shows the full text and disables the
		/// add button; otherwise it shows the time left until the next energy gain. That time is
		/// localTimeStamp - realtimeSinceStartup + timeToEnergyIncreasing, floored at 0: with 100,
		/// 130 and 90 it is 60 seconds, shown as 1:00.
		/// </summary>
		private void refreshEnergyTooltip(UGUI.UGUI_Event ev) {
			if(ModelSettings.get==null)
				return;

			string localizedText;
			if(StartGame.Get.disableServer || PlayerInfo.Get.storehouse.getSpecial(SpecialType.ENERGY) >= ModelSettings.get.getInt("energyMax")) {
				localizedText							= Common.GetText("top.bar.energy.tooltip.full");
				m_layoutMiddle.m_button_add_energy.enabled	= false;
			} else {
				var energyProgress = PlayerInfo.Get.profile.details.stats.localTimeStamp - UnityEngine.Time.realtimeSinceStartup + PlayerInfo.Get.profile.details.stats.timeToEnergyIncreasing;
				energyProgress = UnityEngine.Mathf.Max(0, energyProgress);
				localizedText							= Common.GetText("top.bar.energy.tooltip").Replace("{time}", convertTimeToStringWithMinutesAndSeconds(energyProgress));
				m_layoutMiddle.m_button_add_energy.enabled	= true;
			}
			m_layoutMiddle.m_icon_energy.tooltip_text			= localizedText;
			m_layoutMiddle.m_progress_energy.tooltip_text		= localizedText;
		}
		
		/// <summary>
		/// Above 950 pixels the middle block is centred. For a width of 1200, half is 600, the left
		/// filler is 600 - 132 - 365 = 103, the right filler is 600 - 88 - 365 = 147, and the
		/// middle block starts at 132 + 103 = 235, so its 730 pixels centre on 600.
		/// </summary>
		private void onResize(UGUI.UGUI_Event ev) {
			if(this.width <= WINDOWED_WIDTH) {
				m_layoutMiddle.x						= LEFT_WIDTH;
				m_leftFiller.visible					= false;
				m_rightFiller.visible					= false;
			}else{
				float	half_width						= this.width * 0.5f;
				// 365 is half of MIDDLE_WIDTH, which is 730.
				float	middle_half_width				= 365;
				float	left_filler_width				= half_width - LEFT_WIDTH - middle_half_width;
				float	right_filler_width				= half_width - RIGHT_WIDTH - middle_half_width;
				m_leftFiller.width						= left_filler_width;
				m_rightFiller.width						= right_filler_width;

				m_layoutMiddle.x						= LEFT_WIDTH + left_filler_width;
				
				m_leftFiller.visible					= true;
				m_rightFiller.visible					= true;				
			}
		}
		#endregion //listeners

		#region local
		/// <summary>
		/// Minutes use a two-digit format from 10 upward and one digit below that, while seconds
		/// always use two digits: 125 gives 2:05 and 754 gives 12:34. The cast to int truncates, so
		/// 59.9 seconds counts as 59.
		/// </summary>
		private string convertTimeToStringWithMinutesAndSeconds(float seconds) {
			int totalSeconds	= (int)seconds;
			int minutes 		= totalSeconds / 60;
			int secunds		 	= totalSeconds % 60;
			string formatMinutes = (minutes>=10?"0":string.Empty) + "0";
			string formatSecunds = "00";
			return minutes.ToString(formatMinutes)+":"+secunds.ToString(formatSecunds);
		}
		#endregion //local
		
		#region data
		private bool						m_enabledButtonReturn;
		private bool						m_dirtyEnabledButtonReturn;

		private string						m_localizedPhraseForReturnButton = string.Empty;
		private bool						m_dirtyLocalizedPhraseForReturnButton;

		/// <summary>
		/// Set by the model listeners and by createChildren, and cleared only by refreshValues once
		/// the model is loaded.
		/// </summary>
		private bool						m_dirtyValues = false;

		private UGUI_ButtonTopBarBack		m_buttonReturn;
		private UGUI_TopBarMiddleCounters	m_layoutMiddle;
		private UGUI_TopBarRightOptions		m_layoutOptions;
		private UGUI_TooltipLH				m_optionsTooltip;
		private bool						m_showOptionsTooltip;
		private bool						m_dirtyShowOptionsTooltip;

		private UGUI_TopBarLeftFiller		m_leftFiller;
		private UGUI_TopBarRightFiller		m_rightFiller;
		#endregion //data
	}
}
