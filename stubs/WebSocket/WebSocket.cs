// Stand-in for the WebSocket script that the game's connection uses (global class WebSocket:
// Connect, Send, Recv, Close, Connected, Error), written over the framework's ClientWebSocket.
// Connect starts the connection in the background; each binary or text message received whole is
// queued for Recv, which never blocks and gives null when nothing has come.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

public class WebSocket
{
	private readonly Uri m_Url;
	private ClientWebSocket m_Socket;
	private readonly ConcurrentQueue<byte[]> m_Messages = new ConcurrentQueue<byte[]>();
	private readonly object m_SendLock = new object();
	private volatile bool m_IsConnected;
	private volatile string m_Error;

	public WebSocket( Uri url )
	{
		m_Url = url;
		string protocol = m_Url.Scheme;
		if ( !protocol.Equals( "ws" ) && !protocol.Equals( "wss" ) )
			throw new ArgumentException( "Unsupported protocol: " + protocol );
	}

	public bool Connected { get { return m_IsConnected; } }

	public string Error { get { return m_Error; } }

	public void Connect()
	{
		m_Error = null;
		m_Socket = new ClientWebSocket();
		ClientWebSocket socket = m_Socket;
		Task.Run( async () =>
		{
			try
			{
				await socket.ConnectAsync( m_Url, CancellationToken.None );
				m_IsConnected = true;
				await ReceiveLoop( socket );
			}
			catch ( Exception e )
			{
				if ( socket == m_Socket )
					m_Error = e.Message;
			}
			finally
			{
				if ( socket == m_Socket )
					m_IsConnected = false;
			}
		} );
	}

	private async Task ReceiveLoop( ClientWebSocket socket )
	{
		byte[] buffer = new byte[64 * 1024];
		MemoryStream message = new MemoryStream();
		while ( socket.State == WebSocketState.Open )
		{
			WebSocketReceiveResult result = await socket.ReceiveAsync( new ArraySegment<byte>( buffer ), CancellationToken.None );
			if ( result.MessageType == WebSocketMessageType.Close )
			{
				if ( socket == m_Socket )
				{
					if ( result.CloseStatus != WebSocketCloseStatus.NormalClosure )
						m_Error = "Connection closed: " + result.CloseStatus + " " + result.CloseStatusDescription;
					m_IsConnected = false;
				}
				await socket.CloseOutputAsync( WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None );
				break;
			}
			message.Write( buffer, 0, result.Count );
			if ( result.EndOfMessage )
			{
				m_Messages.Enqueue( message.ToArray() );
				message.SetLength( 0 );
			}
		}
	}

	public void Send( byte[] buffer )
	{
		try
		{
			lock ( m_SendLock )
			{
				m_Socket.SendAsync( new ArraySegment<byte>( buffer ), WebSocketMessageType.Binary, true, CancellationToken.None ).GetAwaiter().GetResult();
			}
		}
		catch ( Exception e )
		{
			m_Error = e.Message;
		}
	}

	public byte[] Recv()
	{
		byte[] message;
		return m_Messages.TryDequeue( out message ) ? message : null;
	}

	public void Close()
	{
		ClientWebSocket socket = m_Socket;
		m_Socket = null;
		m_IsConnected = false;
		if ( socket == null )
			return;
		try
		{
			if ( socket.State == WebSocketState.Open )
				socket.CloseAsync( WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None ).Wait( 1000 );
		}
		catch ( Exception )
		{
		}
		socket.Dispose();
	}
}
