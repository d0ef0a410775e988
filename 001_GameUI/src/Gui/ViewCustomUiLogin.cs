/*
 * Builds a login form with an environment dropdown, username and password fields and option
 * toggles, and reports what the user entered through two callbacks. Changing the dropdown calls
 * onDevChange with the new name and this view, so the caller can refill the fields through
 * setUserName and setPassword. Pressing submit packs the dropdown choice, the fields and the
 * toggles into AnswerParameters for onAnswer, and can then turn on debug settings.
 */
using Gui;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static GuiUtils;

namespace Gui {

	public class ViewConnectorCustomUiLogin : ViewConnectorBase {
		public InputField devNameInput;
		public InputField usernameInput;
		public InputField passwordInput;
		public Toggle useCacheToggle;
		public Toggle toggleModelCompression;
		public Toggle debugOnToggle;
		public Toggle toggleResetTutorials;
		public Toggle toggleTutorialsOff;
		public Button buttonSubmit;
		public Dropdown dropDownDev;
	}

	public class ViewCustomUiLogin : ViewBase<ViewConnectorCustomUiLogin> {
		public class AnswerParameters {
			public string devName;
			public string username;
			public string password;
			public bool useCache;
			public bool resetTutorials;
			public bool turnOffTutorials;
			public bool useModelCompression;
		}

		public delegate void OnAnswer(AnswerParameters parameters);
		public delegate void OnDevChange(string devName, ViewCustomUiLogin ui);

		OnAnswer m_onAnswer;
		OnDevChange m_onDevChange;

		/// <summary>
		/// Dropdown indices map into this list, since the options are added from it in the same
		/// order.
		/// </summary>
		List<String> m_devsList = new List<String>();

		public ViewCustomUiLogin(List<string> devs, string devName, string userName, string password, OnDevChange onDevChange, OnAnswer onAnswer) 
			: base("GUI/Login/Login", SortLayer.TOOLTIP, null) {

			m_onAnswer = onAnswer;
			m_onDevChange = onDevChange;

			connector.usernameInput.text = userName;
			connector.passwordInput.text = password;
			
			// A devName missing from the list gives IndexOf -1, so the first entry is selected.
			int startIndex = Mathf.Max(0, devs.IndexOf(devName));
			
			m_devsList.Clear();

			// The entries are copied, so later changes to the caller's list do not shift index
			// lookups.
			m_devsList.AddRange(devs);
			
			connector.dropDownDev.ClearOptions();

			connector.dropDownDev.AddOptions(m_devsList);

			connector.dropDownDev.value = startIndex;
			
			// Subscribed after the initial value is set, so the starting selection does not fire
			// onDevChange.
			connector.dropDownDev.onValueChanged.AddListener(onDevValueChange);
			
			// Use-cache defaults to on when no preference is stored; the other toggles are reset
			// to fixed values each time.
			connector.useCacheToggle.isOn = PlayerPrefs.GetInt("useCache", 1) != 0;
			connector.toggleModelCompression.isOn = true;
			connector.debugOnToggle.isOn = false;
			connector.toggleResetTutorials.isOn = false;
			connector.toggleTutorialsOff.isOn = true;

			connector.buttonSubmit.onClick.AddListener(onClick);
		}

		public void setUserName(string userName) {
			connector.usernameInput.text = userName;
		}

		public void setPassword(string password) {
			connector.passwordInput.text = password;
		}

		void onDevValueChange(int index) {
			if(m_onDevChange != null) {
				m_onDevChange(m_devsList[index], this);
			}
		}

		void onClick() {
			if(m_onAnswer != null) {
				m_onAnswer(
					new AnswerParameters() { 
						devName = m_devsList[connector.dropDownDev.value], 
						username = connector.usernameInput.text,
						password = connector.passwordInput.text,
						useCache = connector.useCacheToggle.isOn,
						resetTutorials = connector.toggleResetTutorials.isOn,
						turnOffTutorials = connector.toggleTutorialsOff.isOn,
						useModelCompression = connector.toggleModelCompression.isOn
					}
				);
				// Debug is turned on only after onAnswer has run, and only when an answer callback
				// exists.
				if(connector.debugOnToggle.isOn) {
					Model.DebugSettings.get.turnOn(false);
				}
			}
		}
	}
}
