/*
 * Drives an on-screen debug panel that appears only when the debug-inputs setting and the FPS
 * setting are both on. The first time it is allowed, it creates the FPS counter, a log viewer and
 * a miscellaneous-tools panel under the content wrapper, and it wires their buttons. Later checks
 * only switch visibility. The most recently constructed window is reachable through the static
 * Get.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using Model;
using Gui;
using static GuiUtils;

public class ViewConnectorDebugWindow : ViewConnectorBase
{
    public GameObject parent;

    public Button toggleDebugButton;

    public Button fpsButton;

    public Button logsButton;

    public Button buttonMiscelanous;

    public GameObject contentWrapper;

    public Text versionInfo;
}

public class ViewDebugWindow : ViewBase<ViewConnectorDebugWindow>
{
    private static ViewDebugWindow m_instance;

    private bool m_initialized = false;

    private bool m_debugWindowVisible = false;

    private ViewLogger m_viewLogger;

    private ViewMiscelanous m_viewMiscelanous;


    /// <summary>
    /// Stores itself as the shared instance before initializing, so Get already returns it while
    /// init runs.
    /// </summary>
    public ViewDebugWindow() : base("GUI/DebugWindow/DebugWindow", SortLayer.OVER_MASK)
    {
        m_instance = this;
        tryToInitialize();
    }

    public static ViewDebugWindow Get
    {
        get
        {
            return m_instance;
        }
    }

    /// <summary>
    /// Re-checks the debug settings, initializing on the first success, then writes the application
    /// version into versionInfo.
    /// </summary>
    public void initializeSettings()
    {
        tryToInitialize();
        connector.versionInfo.text = "V: " + Application.version;
    }

    /// <summary>
    /// init runs at most once per instance, but visibility is re-applied on every call. Turning the
    /// settings off later therefore hides the window without tearing anything down.
    /// </summary>
    private void tryToInitialize()
    {
        if (shouldBeVisible())
        {
            if (!m_initialized)
            {
                init();
                m_initialized = true;
            }
            visible = true;
        }
        else
        {
            visible = false;
        }
    }

    public void Update()
    {

    }

    // Private impl ///////////////////////////////////
    private bool shouldBeVisible()
    {
        return DebugSettings.get.allowDebugInputs && DebugSettings.get.fps;
    }

    /// <summary>
    /// Starts collapsed: the content wrapper and the three panel buttons are hidden until the
    /// toggle button is pressed.
    /// </summary>
    private void init()
    {
        initFPS();
        initLogs();
        initMiscelaneous();

        connector.toggleDebugButton.onClick.AddListener(toggleView);
        setWindowVisibility(m_debugWindowVisible);
    }

    /// <summary>
    /// The FPS counter lives on GameContext and is shared, so it is created only if none exists
    /// yet.
    /// </summary>
    private void initFPS()
    {
        if (GameContext.Get.debugFPS == null)
        {
            GameContext.Get.debugFPS = new DebugFps();
        }

        connector.fpsButton.onClick.AddListener(showFPS);
    }

    private void showFPS()
    {
        if (GameContext.Get.debugFPS != null)
        {
            GameContext.Get.debugFPS.visible = !GameContext.Get.debugFPS.visible;
        }
    }

    private void initLogs()
    {
        m_viewLogger = new ViewLogger("GUI/DebugWindow/LogsScroll", SortLayer.MAIN, connector.contentWrapper.transform);
        LoggerComponent.Get.setView(m_viewLogger);
        m_viewLogger.visible = false;

        connector.logsButton.onClick.AddListener(showLogs);
    }

    private void showLogs()
    {
        hideAllPanels();
        m_viewLogger.visible = true;
    }

    private void initMiscelaneous()
    {
        m_viewMiscelanous = new ViewMiscelanous(SortLayer.MAIN, connector.contentWrapper.transform);
        connector.buttonMiscelanous.onClick.AddListener(showMiscelanous);
    }

    private void showMiscelanous()
    {
        hideAllPanels();
        m_viewMiscelanous.visible = true;
    }

    /// <summary>
    /// Both panels share the content wrapper, so each show call hides both first. Both must exist,
    /// and init creates them before any of these buttons is wired.
    /// </summary>
    private void hideAllPanels()
    {
        m_viewLogger.visible = false;
        m_viewMiscelanous.visible = false;
    }

    /// <summary>
    /// Opening the window also calls showFPS, which flips the counter's visibility instead of
    /// forcing it on; closing leaves the counter as it is.
    /// </summary>
    private void toggleView()
    {
        m_debugWindowVisible = !m_debugWindowVisible;

        setWindowVisibility(m_debugWindowVisible);

        if (m_debugWindowVisible)
        {
            showFPS();
        }
    }

    private void setWindowVisibility(bool status)
    {
        connector.contentWrapper.gameObject.SetActive(status);
        connector.fpsButton.gameObject.SetActive(status);
        connector.logsButton.gameObject.SetActive(status);
        connector.buttonMiscelanous.gameObject.SetActive(status);
    }

    /// <summary>
    /// Disposes the log viewer it created before disposing the window itself.
    /// </summary>
    public override void dispose()
    {
        if (m_viewLogger != null)
        {
            m_viewLogger.dispose();
        }

        base.dispose();
    }
}
