/*
 * Shows a text window with a row of tabs, each naming localization keys for a title and a
 * description.
 */
using UnityEngine;
using Gui;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ViewGenericInfo : ViewBase<ViewConnectorGenericInfo>
{
	public delegate void OnClickOk();

	public ViewGenericInfo(OnClickOk onClick, string buttonID) : base("GUI/GenericInfo/GenericInfo")
	{
		connector.closeButton.onClick.RemoveAllListeners();
		// The close listener calls onClick only when one was given.
		connector.closeButton.onClick.AddListener( () =>
		{
			if( onClick != null )
				onClick();
		});

		foreach( GenericInfoTab info in connector.infoTabs)
		{
			// Each listener gets its own copy of the tab. The tab matching buttonID is shown
			// first; if none matches, the texts stay as the prefab has them.
			GenericInfoTab tempBut = info;
			if(buttonID == info.buttonID)
				refresh(tempBut);

			info.buttonInactive.onClick.AddListener( () =>
			{
				refresh(tempBut);
			});
		}
	}

	void refresh(GenericInfoTab info)
	{
		foreach( GenericInfoTab itab in connector.infoTabs )
		{
			// Title and description come from the chosen tab and are the same on every pass. Each
			// tab shows its active button only if it is the chosen one.
			connector.titleText.text = Model.Common.GetText(info.textTitle);
			connector.windowDescription.text = Model.Common.GetText(info.textDesc);

			itab.buttonActive.gameObject.SetActive(info.buttonID == itab.buttonID);
			itab.buttonInactive.gameObject.SetActive(info.buttonID != itab.buttonID);
		}
	}

	public string title { set { connector.titleText.text = value; } }
	public string description { set { connector.windowDescription.text = value; } }
	public string buttonName { set { connector.closeButtonText.text = value; } }

	public float scrollSize { set { connector.windowScrollbar.size = value; } }
	public float scrollValue { set { connector.windowScrollbar.value = value; } }
}
