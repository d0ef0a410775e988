/*
 * Holds one captured Unity log entry, with formatting helpers for the log view: full or first-line
 * text, an optional tab-indented stack trace, a ten-line tooltip and a severity color.
 */
using UnityEngine;
using System.Linq;

public class LogItem {
	public string logString; // e.g. "hello world"
	public string stackTrace;
	public LogType type; // Assert, Error, Exception...

	public string logStringOnlyFirstLine { // "hello world" from the previous comment, without possible new lines
		get {
			// Only '\n' counts as a break; "a\nb" becomes "a ...".
			int idx = logString.IndexOf('\n');
			if(idx == -1) return logString;
			else return logString.Substring(0, idx) + " ...";
		}
	}

	public override string ToString () {
		return ToString(true, true);
	}

	public string ToString(bool completeText, bool includeStackTrace)
	{
		// Every trace line after the first gets a tab prefix. stackTrace must be non-null when
		// includeStackTrace is true.
		return type + ": " + (completeText? logString : logStringOnlyFirstLine) + (includeStackTrace? "\n\tStack trace:" + stackTrace.Replace("\n", "\n\t") : string.Empty);
	}

	public string tooltip
	{
		get {
			// Built from the full text plus trace, then cut to at most ten lines.
			string[] allString = ToString().Split('\n');
			// join first 10 lines with delimiter
			return string.Join("\n", allString.Take(10).ToArray());
		}
	}

	public Color getLogColor()
	{
		// Exception, Error and Assert all map to red.
		switch(type)
		{
		case LogType.Exception:
			return Color.red;
		case LogType.Error:
			return Color.red;
		case LogType.Assert:
			return Color.red;
		case LogType.Warning:
			return Color.yellow;
		default:
			return Color.white;
		}
	}

}
