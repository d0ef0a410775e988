/*
 * Prefixes each message with the owner name in brackets and writes it to Unity's console; the
 * event type and id are ignored.
 */
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class BrarimexLogger
{
    private string owner = null;
    public BrarimexLogger(string owner)
    {
        this.owner = owner;
    }

    public void TraceEvent(TraceEventType eventType, int id, string format, params object[] args)
    {
        string str = "[" + owner + "] " + format;

        Debug.LogFormat(str, args);
    }
}
