/*
 * Packet connection over a WebSocket whose status is derived by polling: updateStatus runs on
 * every update, send and receive. It turns a reported error, or a lost connection after CONNECTED,
 * into BROKEN plus a game crash.
 */
using System;
using UnityEngine;

namespace ClientConnection
{
public class WebSocketConnection: PacketConnection {
	public WebSocketConnection(string uri) {
		w = new WebSocket(new Uri(uri));
	}

	public override string errorMessage() {
		return w.Error;
	}

	public override void update() {
		updateStatus ();
	}

	private void updateStatus() {
		if(w.Connected) {
			if(w.Error != null) {
				if (m_status != ConnectionStatus.BROKEN) {
					Log.Error ("WebSocket connection error: " + errorMessage ());
					m_status = ConnectionStatus.BROKEN;
					StartGame.crash (StartGame.CrashType.CONNECTION_BROKEN, "Connection with server broken", true);
				}
			} else {
				m_status = ConnectionStatus.CONNECTED;
			}
		} else if(m_status == ConnectionStatus.CONNECTED) {
			m_status = ConnectionStatus.BROKEN;
			StartGame.crash (StartGame.CrashType.CONNECTION_BROKEN, "Connection with server broken", true);
		}
	}

	public override ConnectionStatus getStatus() {
		return m_status;
	}

	public override void sendPacket (Packet packet)
	{
		updateStatus ();
		
		w.Send(packet.serialize());
	}
	
	public override Packet getPacket ()
	{
		updateStatus ();

		byte[] chunk = w.Recv();
		// Each received message is parsed as one whole packet, starting at offset 0.
		if(chunk != null) {
			PacketFactory factory = new PacketFactory();
			factory.addChunk(chunk, 0);

			return factory.getPacket();
		}
		
		return null;
	}

	public override void connect() {
		m_status = ConnectionStatus.CONNECTING;
		w.Connect ();
	}

	public override void disconnect() {
		w.Close ();
		// Closing returns the status to WAITING, not BROKEN, so updateStatus raises no crash
		// afterwards.
		m_status = ConnectionStatus.WAITING;
	}

	private WebSocket w;
	private ConnectionStatus m_status;

}
}
