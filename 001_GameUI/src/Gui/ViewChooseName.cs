/*
 * Name-entry popup on the tutorial hints layer. It shows a disabled-look overlay on its button
 * while the input is empty and hands the entered text to onAnswer on click.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui {
	public class ViewChooseName : ViewBase<ViewConnectorChooseName> {
		public ViewChooseName () : 
		base ("GUI/ChooseName/ChooseName", GuiUtils.SortLayer.TUTORIAL_HINTS, null) {
			connector.button.onClick.AddListener (onClick);

			connector.input.onValueChanged.AddListener (onInputChange);
			// Sets the overlay for the empty starting field, since no change event fires before
			// typing.
			onInputChange (string.Empty);
		}

		void onInputChange (string name) {
			connector.disabledButtonBg.SetActive (name.Length == 0);
		}

		public string username {
			get { 
				return connector.username.text;
			}
		}

		public delegate void OnAnswer (string username);

		public OnAnswer onAnswer;

		void onClick () {
			if (onAnswer != null) {
				onAnswer (connector.username.text);
			}
		}
	}
}
