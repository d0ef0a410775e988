/*
 * Debug log viewer in which each added LogItem becomes a ViewLogItem under the scroll content. Its
 * buttons call sendToLog on the bundle, socket, HTTP or all-traffic logger, jump the scroll to
 * either end, or clear the list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Gui;
using static GuiUtils;
using TrafficLoggers;

public class ViewLogger : ViewBase<ViewConnectorLogger>
{
    private List<ViewLogItem> m_logsList = new List<ViewLogItem>();

    public ViewLogger(
        string prefabPath,
        SortLayer sortLayer = SortLayer.MAIN,
        Transform parentTransform = null
    ) : base(prefabPath, sortLayer, parentTransform)
    {
        connector.bundlesTrafficButton.onClick.AddListener(sendBundlesTrafficButtonClicked);
        connector.socketTrafficButton.onClick.AddListener(sendSocketTrafficButtonClicked);
        connector.httpTrafficButton.onClick.AddListener(sendHttpTrafficButtonClicked);
        connector.allTrafficButton.onClick.AddListener(sendAllTrafficButtonClicked);
        connector.beginButton.onClick.AddListener(beginButtonClicked);
        connector.endButton.onClick.AddListener(endButtonClicked);
        connector.clearButton.onClick.AddListener(clearLogs);
    }

    /// <summary>
    /// Every new entry sends the scroll back to the top.
    /// </summary>
    public void addLog(LogItem item)
    {
        m_logsList.Add(createLogItem(connector.content.transform, item));
        beginButtonClicked();
    }

    /// <summary>
    /// Each item view is parented to the given transform, which is the scroll content when called
    /// from addLog.
    /// </summary>
    private ViewLogItem createLogItem(Transform parent, LogItem item)
    {
        return new ViewLogItem("GUI/DebugWindow/LogItem", SortLayer.MAIN, parent)
        {
            logItem = item
        };
    }

    private void sendBundlesTrafficButtonClicked()
    {
        BundlesTrafficLogger.Get.sendToLog();
    }

    private void sendSocketTrafficButtonClicked()
    {
        SocketsTrafficLogger.Get.sendToLog();
    }

    private void sendHttpTrafficButtonClicked()
    {
        HttpTrafficLogger.Get.sendToLog();
    }

    private void sendAllTrafficButtonClicked()
    {
        AllTrafficLogger.Get.sendToLog();
    }

    /// <summary>
    /// In a ScrollRect, a vertical normalized position of 1 is the top and 0 is the bottom.
    /// </summary>
    private void beginButtonClicked()
    {
        connector.scrollView.GetComponent<ScrollRect>().verticalNormalizedPosition = 1f;
    }

    private void endButtonClicked()
    {
        connector.scrollView.GetComponent<ScrollRect>().verticalNormalizedPosition = 0f;
    }

    /// <summary>
    /// Disposes each entry view and then empties the list, so cleared entries are not disposed
    /// again on a later clear.
    /// </summary>
    private void clearLogs()
    {
        foreach (var log in m_logsList)
        {
            log.dispose();
        }
        m_logsList.Clear();
    }

    /// <summary>
    /// Showing the viewer also resets the scroll to the top; hiding it leaves the scroll where it
    /// is.
    /// </summary>
    public override bool visible
    {
        get
        {
            return base.visible;
        }
        set
        {
            base.visible = value;
            if (visible)
            {
                beginButtonClicked();
            }
        }
    }
}
