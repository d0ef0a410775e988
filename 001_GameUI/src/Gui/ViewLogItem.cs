/*
 * Shows one log entry as a button labelled with the entry's first line in its log color; clicking
 * copies the full entry text to the clipboard.
 */
using UnityEngine.Events;
using UnityEngine.UI;

using AssemblyCSharp;

namespace Gui
{
public class ViewLogItem : ViewBase<ViewConnectorButton>
{
	LogItem                m_logItem;

	public ViewLogItem(string prefabPath, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN, UnityEngine.Transform parentTransform = null) : base(prefabPath, sortLayer, parentTransform)
	{
		connector.button.onClick.AddListener(onLogClicked);
	}

	public LogItem logItem
	{
		get
		{
			return m_logItem;
		}

		// The value must not be null, because the label and color are read from it right away.
		set
		{
			m_logItem 				= value;
            connector.label.text    = m_logItem.logStringOnlyFirstLine;
			connector.label.color   = m_logItem.getLogColor();
		}
	}

    /// <summary>
    /// Copies the log text to the clipboard and logs it again.
    /// </summary>
    private void onLogClicked()
	{
		if (logItem != null)
		{
			string logText = logItem.ToString();
			Clipboard.Text = logText;
			Log.Warning("[NO GUI] Resending log for debug purposes: " + logText);
		}
	}
}
}
