/*
 * A lazily created singleton that subscribes to Unity's log callback when constructed and routes
 * each message. When debug inputs are allowed, it keeps a LogItem and forwards it to an attached
 * view. Errors, exceptions and warnings go to the exception reporter. If the game is then flagged
 * as crashed, it stops further processing, halts the game flow, pauses the GUI and opens a crash
 * view. completeLog turns the kept entries into filtered text, which copyAll puts on the
 * clipboard.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using UnityEngine;
using Model;

public class LoggerComponent 
{
	private static LoggerComponent m_singleton = null;
	
	private ViewLogger m_view;

	public string StartupInfo;
	public string Model;
	public string Player;

	private List<LogItem> m_log = new List<LogItem>();

	private bool m_process_logs = true;

	private LoggerComponent() {
		// The handler stays subscribed for the instance's lifetime; nothing here removes it.
		Application.logMessageReceived += handleLog;
	}

	public static LoggerComponent Get {
		get {
			if (m_singleton == null) {
				m_singleton = new LoggerComponent();
			}
			
			return m_singleton;
		}
	}
	
	public void setView(ViewLogger view) {
		m_view = view;
	}
	
	public void handleLog(string logString, string stackTrace, LogType type) {

        // Cleared once a crash is handled, so every later message, including any raised while the
        // crash view opens, is ignored.
        if (!m_process_logs)
            return;

		// Unity can pass an empty trace. The managed StackTrace is tried first, and Unity's
		// utility only if the trace is still empty.
		if(string.IsNullOrEmpty(stackTrace))
		{
			StackTrace stackTrace2 = new StackTrace(); 
			stackTrace = stackTrace2.ToString();
		}

		if(string.IsNullOrEmpty(stackTrace))
		{
			stackTrace = StackTraceUtility.ExtractStackTrace();				
		}

		// Entries are stored only when debug inputs are allowed; otherwise completeLog has nothing
		// to return.
		if (DebugSettings.get.allowDebugInputs)
		{
			LogItem logItem = new LogItem();
			logItem.logString = logString;
			logItem.stackTrace = stackTrace;
			logItem.type = type;
			addAndDisplayLog(logItem);
		}

		if (type == LogType.Error ||
			type == LogType.Exception ||
			type == LogType.Warning)
        {
			// The prefix goes only into the reported text, not into the LogItem already stored
			// above.
			logString = "[PLY]" + logString;

			// Messages containing this string are not reported, and they also skip the crash check
			// below.
			if (!logString.Contains("Hash 1408438683"))
			{
				Reports.ExceptionReporter.instance.send(new Reports.ExceptionReportData()
				{
					name = type.ToString(),
					msg = logString,
					stacktrace = stackTrace
				});

                if (StartGame.crashed)
                {
                    m_process_logs = false;

                    StartGame.Get.haltGameFlow();

                    LetsHuntGUI.Get.Paused = true;
                    new Gui.ViewCrash(timeoutSuspected());
                }
			}
		}
	}
	
	private void addAndDisplayLog(LogItem l) {
		
		m_log.Add(l);
		
		// Entries whose first line contains "[NO GUI]" are still stored and appear in completeLog,
		// but are not shown in the view.
		if(m_view != null && !l.logStringOnlyFirstLine.Contains("[NO GUI]"))
		{
			m_view.addLog(l);	
		}
	}

	private void addTextToLog(string text)
	{
		LogItem logItem = new LogItem();
		logItem.logString = text;
		logItem.stackTrace = "nothing to trace";
		logItem.type = LogType.Log;
		addAndDisplayLog(logItem);
	}

    private bool timeoutSuspected()
    {
        // A timeout is suspected for a connection timeout, or for a broken connection once the
        // game model is initialized.
        return StartGame.crashType == StartGame.CrashType.CONNECTION_TIMEOUT || 
            (StartGame.crashType == StartGame.CrashType.CONNECTION_BROKEN && GameContext.Get.gameModelInitialized);
    }

    public string completeLog(LogDisplayOptions displayOptions)
    {
        StringBuilder sb = new StringBuilder();

        foreach (LogItem item in m_log)
        {
            bool isError = item.type == LogType.Error || item.type == LogType.Exception ||item.type == LogType.Assert;
            // Errors, exceptions and asserts are always included; other types need the AllLogs flag.
            if (isError || (displayOptions & LogDisplayOptions.AllLogs) != 0)
            {
                sb.AppendLine(item.ToString(
                    (displayOptions & LogDisplayOptions.CompleteText) != 0, 
                    (displayOptions & LogDisplayOptions.Stacktrace) != 0));
            }
        }

        var completeText = sb.ToString();
        // The last 1024 characters are kept so the newest entries survive; 1500 characters of text
        // keep everything from index 476.
        if ((displayOptions & LogDisplayOptions.FitInTextUI) != 0 && completeText.Length > 1024)
            completeText = completeText.Substring(completeText.Length - 1024, 1024);

        return completeText;
    }

	private void copyAll()
	{
        Clipboard.Text = completeLog(LogDisplayOptions.CompleteText | LogDisplayOptions.AllLogs | LogDisplayOptions.Stacktrace);
	}

}
