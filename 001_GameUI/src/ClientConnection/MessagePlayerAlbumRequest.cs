/*
 * Sends a caller-built album request for a player, logs the reply, and hands the whole album
 * response to the callback; the request object is used as given.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using ClientConnection.Extensions;

namespace ClientConnection
{
	public class MessagePlayerAlbumRequest : MessageQuery<PlayerAlbumRequest, PlayerAlbumResponse>
	{
		public delegate void OnResponse (PlayerAlbumResponse response);

		#region Protected interface
		
		private OnResponse m_callback_on_response;
		
		public MessagePlayerAlbumRequest(PlayerAlbumRequest request, OnResponse callback_on_response) : 
			base(EnumTypes.EMessageCode.PlayerAlbumRequest, EnumTypes.EMessageCode.PlayerAlbumResponse)
		{
			// If the callback is null, the reply is only logged.
			m_callback_on_response = callback_on_response;
			m_data = request;
		}
		
		override protected void HandleExpectedResponse(PlayerAlbumResponse msg)
		{
			ObjectDumper.log(msg);
			if (m_callback_on_response != null)
			{
				m_callback_on_response (msg);
			}
		}
		
		#endregion
	}
}
