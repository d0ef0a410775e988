/*
 * Shows a popup with a text field and a send button. The disabled-look background stays visible
 * while the field is empty, and sending passes the field's current text to onAnswer when a handler
 * is set.
 */
using UnityEngine;
using Locations;

namespace Gui
{
	public class ConnectorRateUsMail : ViewConnectorBase
	{
		public UnityEngine.UI.Button sendButton;
		public UnityEngine.UI.InputField input;
		
		public GameObject disabledButtonBg;
	}

	public class ViewRateUsMail : ViewBase<ConnectorRateUsMail>
	{
		public delegate void OnAnswer( string mailContent );
		public OnAnswer onAnswer;

		public ViewRateUsMail()
			: base( "GUI/RateUs/rateUsMail", GuiUtils.SortLayer.POPUP )
		{
			connector.sendButton.onClick.AddListener( new UnityEngine.Events.UnityAction( onSendClick ) );
			connector.input.onValueChanged.AddListener( new UnityEngine.Events.UnityAction<string>( onInputChange ) );
			// Sets the empty-field look before any typing, since onValueChanged has not fired yet.
			onInputChange( string.Empty );
		}

		void onInputChange( string name )
		{
			connector.disabledButtonBg.SetActive( name.Length == 0 );
		}

		void onSendClick()
		{
			if( onAnswer != null )
			{
				onAnswer( connector.input.text );
			}
		}
	}
}
