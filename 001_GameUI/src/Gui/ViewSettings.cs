/*
 * Builds the settings window: ViewSettings sets the title and wraps a ViewSettingsForm created on
 * the prefab instance injected into the form slot. The form binds four on/off sliders to
 * GameSettingsManager settings; each toggle writes the setting and then rewrites its label from a
 * localized text key. Clicks on the player ID and on the login area are passed to the caller's
 * OnUserAction as EUserAction values, and ViewSettings forwards login text, login visibility and
 * icon changes to the form.
 */
namespace Gui
{
	using System;
	using UnityEngine;
	using UnityEngine.Events;
	using UnityEngine.UI;

	public class ViewConnectorSettings : ViewConnectorBase
	{
		public Text title;

		public InjectPrefab form;
	}

	public class ViewConnectorSettingsForm : ViewConnectorBase
	{
		//COMMON
		public ViewConnectorSliderCheckbox soundCheckboxConnector;
		public ViewConnectorSliderCheckbox musicCheckboxConnector;
		public ViewConnectorSliderCheckbox guiCheckboxConnector;
		public ViewConnectorSliderCheckbox fpsLimitCheckboxConnector;

		public Text soundValueText;
		public Text musicValueText;
		public Text guiValueText;
		public Text fpsLimitValueText;

		//OTHER
		public SimpleClickHandler clickHandlerLogin;
		public Text textLogin;

		public SimpleClickHandler clickHandlerID;
		public Text textIDGP;
		public Text textID;
		public LayoutElement playerIDFrame;

		public Button buttonPrivacyPolicy;

		public Image iconGPGWhite;
		public Image iconGPPGreen;
	}

	

	public class ViewConnectorSliderCheckbox : ViewConnectorBase
	{
		public Button buttonOn;
		public Button buttonOff;
	}

	public class ViewSettings : ViewBase<ViewConnectorSettings>
	{
		private ViewSettingsForm settings;
	
		/// <summary>
		/// The form must exist before the calls below, which write the player ID and login state
		/// into it.
		/// </summary>
		public ViewSettings(string portalID, bool showGPGLogin, string loginText, ViewSettingsForm.OnUserAction onUserAction) : base("GUI/Settings/Settings", GuiUtils.SortLayer.MAIN)
		{
			connector.title.text = Model.Common.GetText("window.settings.title");
			settings = new ViewSettingsForm(connector.form.injectedInstance);
			settings.setPlayerID(portalID);
			settings.toggleLogin(showGPGLogin);
			settings.setLoginText(loginText);
			settings.onUserAction = onUserAction;
		}

		public override bool visible 
		{ 
			get 
			{
				return base.visible;
			}

			set 
			{
				base.visible = value;
			}
		}

		public override void dispose() 
		{ 
			base.dispose();
		}

		public void setLoginText(string loginText)
		{
			settings.setLoginText(loginText);
		}

		public void toggleLogin(bool show)
		{
			settings.toggleLogin(show);
		}

		/// <summary>
		/// The two icons are shown one at a time; this setter and the one below swap which one is
		/// active.
		/// </summary>
		public void setGooglePlayIconActive()
		{
			settings.connector.iconGPPGreen.gameObject.SetActive(true);
			settings.connector.iconGPGWhite.gameObject.SetActive(false);
		}

		public void setGooglePlayIconInactive()
		{
			settings.connector.iconGPPGreen.gameObject.SetActive(false);
			settings.connector.iconGPGWhite.gameObject.SetActive(true);
		}
	}

	public class ViewSettingsForm : ViewBase<ViewConnectorSettingsForm>
	{
		public enum EUserAction
		{
			CLICK_LOGIN,
			CLICK_ID,
		}

		public delegate void OnUserAction(EUserAction action);

		public OnUserAction onUserAction;

		public ViewSettingsForm(GameObject go) : base(go)
		{
			// Each slider starts from the stored setting and calls back into the matching toggle
			// method when the user changes it.
			new ViewSliderCheckbox(connector.soundCheckboxConnector, GameSettings.GameSettingsManager.Get.sound, soundToggle);
			new ViewSliderCheckbox(connector.musicCheckboxConnector, GameSettings.GameSettingsManager.Get.music, musicToggle);
			new ViewSliderCheckbox(connector.guiCheckboxConnector, GameSettings.GameSettingsManager.Get.gameHudOrientationLeft, guiToggle);
			new ViewSliderCheckbox(connector.fpsLimitCheckboxConnector, GameSettings.GameSettingsManager.Get.fpsNoLimit, fpsLimitToggle);

			// Labels are written once here to match the stored settings, since they are otherwise
			// only rewritten from the toggle callbacks.
			soundSetLabel(GameSettings.GameSettingsManager.Get.sound);
			musicSetLabel(GameSettings.GameSettingsManager.Get.music);
			guiSetLabel(GameSettings.GameSettingsManager.Get.gameHudOrientationLeft);
			fpsLimitSetLabel(GameSettings.GameSettingsManager.Get.fpsNoLimit);

			connector.clickHandlerID.m_clickActionListener = onClickID;
			connector.clickHandlerLogin.m_clickActionListener = onClickLogin;
			// The player ID frame starts hidden, even though setPlayerID fills its text.
			connector.playerIDFrame.gameObject.SetActive(false);
			// Clearing listeners first leaves onClickPrivacyPolicy as the only listener added by
			// this view.
			connector.buttonPrivacyPolicy.onClick.RemoveAllListeners();
			connector.buttonPrivacyPolicy.onClick.AddListener(onClickPrivacyPolicy);
		}

		//COMMON
		private void soundToggle(bool status)
		{
			// Writes the setting before refreshing the label, so the label shows the value that
			// was stored; the three toggles below follow the same order.
			GameSettings.GameSettingsManager.Get.sound = status;
			soundSetLabel(status);
		}
		private void musicToggle(bool status)
		{
			GameSettings.GameSettingsManager.Get.music = status;
			musicSetLabel(status);
		}
		private void guiToggle(bool status)
		{
			GameSettings.GameSettingsManager.Get.gameHudOrientationLeft = status;
			guiSetLabel(status);
		}
		private void fpsLimitToggle(bool status)
		{
			GameSettings.GameSettingsManager.Get.fpsNoLimit = status;
			fpsLimitSetLabel(status);
		}

		private void soundSetLabel(bool status)
		{
			// The text key is chosen by the flag, for example true gives
			// "window.settings.sound.on"; the three label methods below work the same way.
			string l = status ? "window.settings.sound.on" : "window.settings.sound.off";
			connector.soundValueText.text = Model.Common.GetText(l.Trim());
		}
		private void musicSetLabel(bool status)
		{
			string l = status ? "window.settings.music.on" : "window.settings.music.off";
			connector.musicValueText.text = Model.Common.GetText(l.Trim());
		}
		private void guiSetLabel(bool status)
		{
			string l = status ? "window.settings.gui.lefthand" : "window.settings.gui.righthand";
			connector.guiValueText.text = Model.Common.GetText(l.Trim());
		}
		private void fpsLimitSetLabel(bool status)
		{
			string l = status ? "window.settings.fps.nolimit" : "window.settings.fps.limit";
			connector.fpsLimitValueText.text = Model.Common.GetText(l.Trim());
		}

		//SETTINGS 

		public void setLoginText(string text)
		{
			connector.textLogin.text = text;
		}

		public void setPlayerID(string id)
		{
			// The same ID is written to both ID text fields.
			connector.textID.text = id;
			connector.textIDGP.text = id;
		}
		
		public void toggleLogin(bool show)
		{			
			// Hiding the login handler's object also hides its text and stops login clicks.
			connector.clickHandlerLogin.gameObject.SetActive(show);
		}


		//CLICK

		private void onClickID(Vector2 position)
		{
			// Click position is ignored; the click is dropped when no listener is set, and the
			// login handler below behaves the same way.
			if(onUserAction != null)
			{
				onUserAction(ViewSettingsForm.EUserAction.CLICK_ID);
			}
		}

		private void onClickLogin(Vector2 position)
		{
			if(onUserAction != null)
			{
				onUserAction(ViewSettingsForm.EUserAction.CLICK_LOGIN);
			}
		}

		private void onClickPrivacyPolicy()
		{
			if(onUserAction != null)
			{
				Application.OpenURL("https://files.example/community/PrivacyPolicy%20-%20Wild%20Hunt%20Sport%20Hunting%20Game.pdf");
			}
		}
	}
}
