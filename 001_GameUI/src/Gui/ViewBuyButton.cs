/*
 * Wraps an existing buy button, given as a connector or a GameObject, sets its label to the
 * localized buy text, and lets callers attach click handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using Gui;
using UnityEngine.Events;

namespace Gui
{
    public class ViewBuyButton : ViewBase<ViewConnectorButton>
    {
        public ViewBuyButton(ViewConnectorButton vcb) : base(vcb)
        {
        	connector.label.text = Model.Common.GetText ("button.buy");
        }

        public ViewBuyButton(GameObject go) : base(go)
        {
			connector.label.text = Model.Common.GetText ("button.buy");
        }

		public void addListener(UnityEngine.Events.UnityAction call)
		{
			connector.button.onClick.AddListener (call);
		}
    }
}
