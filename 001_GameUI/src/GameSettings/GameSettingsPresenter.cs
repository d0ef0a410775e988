/*
 * Builds and drives the settings panel: it creates a UGUI_GameSettings control centred in the
 * given layout, loads each control's starting value from GameSettingsManager.Get, and attaches
 * listeners. Every listener writes the new value back to GameSettingsManager.Get and re-syncs the
 * affected control. If m_callbackOnUserAction is set, it then reports a UserAction naming what
 * changed. Volume is shown as an integer step from 0 to MAX_VOLUME but stored as a fraction from 0
 * to 1. The resolution droplist maps each entry index to the same index in
 * ScreenResolutions.get.getPossible(), and that list is read again when a choice is made.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameUI;
using UGUI;
using Sounds;

namespace GameSettings {
	/**
		Game settings presenter operates on custom GUI controls (defined in Scripts/GUI/Settings).
	*/
	public class GameSettingsPresenter
	{
		/// <summary>
		/// Signature for the callback raised after a setting has been changed and stored; the
		/// UserAction only says which kind of setting changed, not its new value.
		/// </summary>
		public delegate void OnUserAction(UserAction action);
		public class UserAction
		{
			public EType action;
			public UserAction(EType action) { this.action = action; }

			public enum EType
			{
				SOUND,
				MUSIC,
				QUALITY,
				VOLUME,
				RESOLUTION,
			}
		};

		/// <summary>
		/// Number of volume steps: the bar runs from 0 to 10 and step n is stored as n / 10, so
		/// step 7 becomes 0.7.
		/// </summary>
		private const int MAX_VOLUME = 10;
		/// <summary>
		/// Optional listener set by the owner; every setter null-checks it and invokes it only
		/// after the new value is already stored.
		/// </summary>
		public OnUserAction m_callbackOnUserAction;

		private UGUI_GameSettings m_ui_settings;

		public GameSettingsPresenter(UGUI_RelativeLayout layout)
		{
			buildUI(layout);
		}

		/// <summary>
		/// Only drops the presenter's reference to the control; nothing here removes it from the
		/// layout or detaches its listeners.
		/// </summary>
		public void dispose()
		{
			m_ui_settings = null;
		}

		public void hide()
		{
			m_ui_settings.visible = false;
		}

		public void show()
		{
			m_ui_settings.visible = true;
		}

		public UGUI_GameSettings ui_settings
		{
			get
			{
				return m_ui_settings;
			}
		}

		// UI
		private void buildUI(UGUI_RelativeLayout layout)
		{
			// UI is completely defined in UGUI_GameSettings, but we need to configure it a bit
			m_ui_settings = new UGUI_GameSettings();
			layout.addChild(m_ui_settings);
			layout.addRule
			(
				m_ui_settings, new UGUI_RelativeLayout.RuleDescription {
					h_rule = UGUI_Component.EPositioning.eCenter,
					h_param = 0f,
					v_rule = UGUI_Component.EPositioning.eCenter,
					v_param = 0f
				}
			);

			// set some properties
			m_ui_settings.width = 400f;
			m_ui_settings.m_droplist_resolution.width = 200f;

			// listen for user actions
			buildGraphics();

			// listen to checkbox "music"
			m_ui_settings.m_checkbox_music.current_value = this.getMusic();
			m_ui_settings.m_checkbox_music.addEventListener(UGUI_Event.EType.eValueBool, onMusicChange);

			// listen to checkbox "sound"
			m_ui_settings.m_checkbox_sound.current_value = this.getSound();
			m_ui_settings.m_checkbox_sound.addEventListener(UGUI_Event.EType.eValueBool, onSoundChange);

			//listen to droplist "resolution"
			buildResolutions();

			// listen to volume progressbar
			buildVolumes();
		}

		/// <summary>
		/// Each quality checkbox handler stops propagation and calls setQuality with its own fixed
		/// level, ignoring the bool the event carries; setQuality then re-syncs all three boxes.
		/// </summary>
		private void buildGraphics()
		{
			// Checkbox states come from the stored quality before the three listeners are
			// attached.
			setupQualityCheckboxes();
			
			// listen to checkbox "fast"
			m_ui_settings.m_checkbox_quality_fast.addEventListener(UGUI_Event.EType.eValueBool, ev => { ev.stop_propagation = true; setQuality(EGraphicsQuality.FASTEST); } );

			// listen to checkbox "medium"
			m_ui_settings.m_checkbox_quality_medium.addEventListener(UGUI_Event.EType.eValueBool, ev => { ev.stop_propagation = true; setQuality(EGraphicsQuality.AVERAGE); } );

			// listen to checkbox "pretty"
			m_ui_settings.m_checkbox_quality_pretty.addEventListener(UGUI_Event.EType.eValueBool, ev => { ev.stop_propagation = true; setQuality(EGraphicsQuality.NICEST); } );
		}

		/// <summary>
		/// Checks only the box whose level equals the stored quality, and all three end up
		/// unchecked if it matches none. This runs at build time and after every change, so
		/// clicking an already checked box still leaves the UI matching the manager.
		/// </summary>
		private void setupQualityCheckboxes()
		{
			m_ui_settings.m_checkbox_quality_fast.current_value		= (getQuality() == EGraphicsQuality.FASTEST);
			m_ui_settings.m_checkbox_quality_medium.current_value	= (getQuality() == EGraphicsQuality.AVERAGE);
			m_ui_settings.m_checkbox_quality_pretty.current_value	= (getQuality() == EGraphicsQuality.NICEST);
		}

		private EGraphicsQuality getQuality()
		{
			return GameSettingsManager.Get.quality;
		}

		private void setQuality(EGraphicsQuality quality)
		{
			// The manager is written first so that setupQualityCheckboxes reads the new level back
			// through getQuality.
			GameSettingsManager.Get.quality = quality;
			setupQualityCheckboxes();

			if (m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction(new UserAction(UserAction.EType.QUALITY));
			}
		}

		private void buildVolumes()
		{
			// progress_max is set to MAX_VOLUME so progress values use the same 0..10 steps that
			// getVolume and convertMousePositionToVolume produce.
			m_ui_settings.m_progress_volume.progress_max = MAX_VOLUME;
			m_ui_settings.m_progress_volume.progress = getVolume();
			// Click and all three drag phases share one conversion from pointer position to step,
			// so a drag updates the volume on every move as well as at its start and end.
			m_ui_settings.m_progress_volume.addEventListener(UGUI_Event.EType.eClick,		onClickVolume);			
			m_ui_settings.m_progress_volume.addEventListener(UGUI_Event.EType.eDragStart,	onDragStartVolume);
			m_ui_settings.m_progress_volume.addEventListener(UGUI_Event.EType.eDragContinue, onDragContinueVolume);
			m_ui_settings.m_progress_volume.addEventListener(UGUI_Event.EType.eDragEnd,		onDragEndVolume);
			m_ui_settings.m_progress_volume.mouse_opaque = true;
			m_ui_settings.m_progress_volume.accept_drag = true;
			m_ui_settings.m_progress_volume.generate_click = true;
		}

		private void buildResolutions()
		{
			// Droplist entry values are indexes into this list; onChangeResolution relies on
			// getPossible() returning the same order when it looks an index up again.
			List<Vector2Int> possible_resolutions = ScreenResolutions.get.getPossible();
			Vector2Int current_resolution = GameSettingsManager.Get.preferredResolution;

			bool wasInPossibleResolutions = false;
			// fill droplist with possible resolutions
			for (int i = 0; i < possible_resolutions.Count; i++)
			{
				// The label is width, "x", height: for example 1920 and 1080 give 1920x1080, with
				// " (default)" appended when the entry equals the default screen resolution.
				string label = possible_resolutions[i].x.ToString() + "x" + possible_resolutions[i].y.ToString();
				if (ScreenResolutions.get.defaultScreenResolution.x == possible_resolutions[i].x && ScreenResolutions.get.defaultScreenResolution.y == possible_resolutions[i].y)
				{
					label += " (default)";
				}
					
				m_ui_settings.m_droplist_resolution.addEnum(i, label);
				// If the stored preference matches an entry, that entry is selected; with
				// duplicates the last match wins because the loop keeps going.
				if (current_resolution.Equals(possible_resolutions[i]))
				{
					wasInPossibleResolutions = true;
					m_ui_settings.m_droplist_resolution.enum_value = i;
				}
							
			}
			// current resolution was not in the list, so set it as first value
			if(!wasInPossibleResolutions)
			{
				// Falls back to showing entry 0; the stored preferredResolution itself is left
				// unchanged until the user picks an entry.
				m_ui_settings.m_droplist_resolution.enum_value = 0;
				
			}
			// listen for changes
			m_ui_settings.m_droplist_resolution.addEventListener(UGUI_Event.EType.eValueInt, onChangeResolution);
		}

		// callbacks for UI
		private void onMusicChange(UGUI_Event ev)
		{
			this.setMusic((ev as UGUI_EventValueBool).value);
		}

		private void onSoundChange(UGUI_Event ev)
		{
			this.setSound((ev as UGUI_EventValueBool).value);
		}

		private void onChangeResolution(UGUI_Event ev)
		{
			UGUI_EventValueInt evi = ev as UGUI_EventValueInt;
			List<Vector2Int> possible_resolutions = ScreenResolutions.get.getPossible();
			// evi.value is the index given to addEnum in buildResolutions and is mapped back to
			// the resolution at that position.
			Vector2Int resolution = possible_resolutions[evi.value];
			GameSettingsManager.Get.preferredResolution = resolution;
			
			if (m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction(new UserAction(UserAction.EType.RESOLUTION));
			}
		}

		// change volume
		private void onClickVolume(UGUI_Event ev)
		{
			// Click and drag events are read as mouse events; the pointer position is turned into
			// a step and applied through setVolume.
			UGUI_EventMouse evm = ev as UGUI_EventMouse;
			this.setVolume(convertMousePositionToVolume(evm.mouse_position));			
		}

		// change volume
		private void onDragStartVolume(UGUI_Event ev)
		{
			UGUI_EventMouse evm = ev as UGUI_EventMouse;
			this.setVolume(convertMousePositionToVolume(evm.mouse_position));			
		}

		// change volume
		private void onDragContinueVolume(UGUI_Event ev)
		{
			UGUI_EventMouse evm = ev as UGUI_EventMouse;
			this.setVolume(convertMousePositionToVolume(evm.mouse_position));
		}

		// change volume
		private void onDragEndVolume(UGUI_Event ev)
		{
			UGUI_EventMouse evm = ev as UGUI_EventMouse;
			this.setVolume(convertMousePositionToVolume(evm.mouse_position));
		}

		// model
		private int convertMousePositionToVolume(Vector2 position)
		{
			// The pointer is converted into the bar's local coordinates, then scaled by the bar's
			// width: with width 200 and local x 137, 10 * 137 / 200 = 6.85, which rounds to 7.
			Vector2 windowPos = m_ui_settings.m_progress_volume.transformDesktopToWindow(position);
			int perc = Mathf.RoundToInt(MAX_VOLUME * windowPos.x / m_ui_settings.m_progress_volume.width);

			// Clamps to 0..MAX_VOLUME, so a drag left of the bar gives 0 and a drag past its right
			// edge gives 10.
			return Mathf.Max(0, Mathf.Min(MAX_VOLUME, perc));
		}
		
		private void setVolume(int volume)
		{
			// The bar is updated first so that it tracks the pointer during a drag.
			m_ui_settings.m_progress_volume.progress = volume;

			float amount = volume / (float)MAX_VOLUME;
			
			// The event is dispatched before the manager is updated, so lastValue still reads the
			// old fraction and currentValue the new one, for example 0.3 to 0.7.
			Model.GameContext.Get.localGameEvents.dispatchEvent( new Model.GameEvent_VolumeSettingChanged(){
				lastValue = GameSettingsManager.Get.volume, 
				currentValue = amount 
				});

			GameSettingsManager.Get.volume = amount;

			if (m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction(new UserAction(UserAction.EType.VOLUME));
			}
		}

		private int getVolume()
		{
			// Converts the stored fraction back to a step: 0.73 gives 7.3, which rounds to 7, so
			// the bar shows the nearest step rather than the exact stored value.
			return Mathf.RoundToInt(GameSettingsManager.Get.volume * MAX_VOLUME);
		}

		private bool getMusic()
		{
			return GameSettingsManager.Get.music;
		}

		private bool getSound()
		{
			return GameSettingsManager.Get.sound;
		}

		private void setMusic(bool music)
		{
			// The manager is written before the checkbox is set to the same value, and only then
			// is the owner notified.
			GameSettingsManager.Get.music = music;

			this.m_ui_settings.m_checkbox_music.current_value = music;

			if (m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction(new UserAction(UserAction.EType.MUSIC));
			}
		}

		private void setSound(bool sound)
		{
			GameSettingsManager.Get.sound = sound;
			
			this.m_ui_settings.m_checkbox_sound.current_value = sound;

			if (m_callbackOnUserAction != null)
			{
				m_callbackOnUserAction(new UserAction(UserAction.EType.SOUND));
			}
		}

	}

}
