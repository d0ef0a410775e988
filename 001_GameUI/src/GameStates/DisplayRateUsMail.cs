/*
 * Collects written feedback and sends it through an Android share intent that the player completes
 * in a mail app of their choice. The body gets a user_id line appended, the subject comes from
 * localization, and the recipient comes from ModelSettings with a built-in default. After the
 * chooser is started, the state pops and invokes callbackOnFinish, which DisplayRateUs forwards
 * from its own caller.
 */
using Gui;
using Model;
using UnityEngine;

namespace GameStates
{
	public class DisplayRateUsMail : LetsHuntState
	{
		CustomStartParameter m_startParameter;
		ViewRateUsMail m_view;


		public DisplayRateUsMail()
		{
			background = EGuiBackground.FALLBACK;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			m_startParameter = parameter as CustomStartParameter;

			createUI();
		}


		public override void finish()
		{
			destroyUI();
			
			base.finish();
		}

		protected override void onClickReturn()
		{
			popCurrentState();

			if (m_startParameter.callbackOnFinish != null)
			{
				m_startParameter.callbackOnFinish.Invoke();
			}
		}
		
		void createUI()
		{
			ViewTopBar.Get.enabledButtonReturn = true;
			m_view = new ViewRateUsMail();

			m_view.onAnswer = onSendMail;
		}

		void onSendMail(string content)
		{
		    string subject = Common.GetText("rate.us.email.subject");
		    // With the text Too hard and PortalId 42, the body becomes Too hard, then three line
		    // breaks, then user_id=42.
		    content = string.Format("{0}\n\n\nuser_id={1}", content, PlayerInfo.Get.profile.PortalId);
		    string address = ModelSettings.get.getString("rateUsMail", "feedback@mail.example");

		    // Builds an ACTION_SEND intent typed message/rfc822 with recipient, subject and body
		    // extras. It is wrapped in a chooser so the player picks the app, using Android
		    // classes through Unity's Java bridge.
		    AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		    AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		    intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		    intentObject.Call<AndroidJavaObject>("setType", "message/rfc822");
		    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_EMAIL"), new string[]{address});
		    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), content);

		    AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		    AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		    var chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, subject);
		    currentActivity.Call ("startActivity", chooser);
		    onClickReturn();
		}

		void destroyUI()
		{
			m_view.dispose();
		}

		public class CustomStartParameter : SimpleStateMachine.StartParameter
		{
			public System.Action callbackOnFinish;
		}
	}
}
