/*
 * Sends a named debug command with two string parameters to the server. An optional callback runs
 * once the server acknowledges it.
 */
using System;
namespace ClientConnection
{
public class MessageDebugCommand:MessageQuery<DebugCommand,OkayResponse>
{
	private Action onResponse;
	/// <summary>
	/// All three strings are copied into the request unchanged. onResponse may be null.
	/// </summary>
	public MessageDebugCommand(string cmd, string p1, string p2, Action onResponse = null):base(EnumTypes.EMessageCode.DebugCommand,EnumTypes.EMessageCode.OkayResponse)
    {
		m_data = new DebugCommand ();
        m_data.command = cmd;
        m_data.param1 = p1;
        m_data.param2 = p2;
        this.onResponse = onResponse;
    }
    
    protected override void HandleExpectedResponse( OkayResponse msg )
    {
        if (this.onResponse != null)
        {
            this.onResponse();
        }
    }
}
}
