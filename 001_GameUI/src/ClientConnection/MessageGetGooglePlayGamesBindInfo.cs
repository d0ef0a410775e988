/*
 * Asks the server which Google Play Games id is bound to a portal id, and which portal id is bound
 * to a Google Play Games id, then hands the whole reply to the caller's delegate. With the server
 * disabled, the constructor answers at once with both bindings empty, so the listener runs before
 * the constructor returns.
 */
using UnityEngine;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
	public class MessageGetGooglePlayGamesBindInfo : MessageQuery<GetGooglePlayGamesBindInfo, ResponseGooglePlayGamesBindInfo>
	{
        public delegate void OnResponse(ResponseGooglePlayGamesBindInfo response);

        #region Protected interface

        private OnResponse m_listener;

		public MessageGetGooglePlayGamesBindInfo(string portalId, string gpgId, OnResponse listener) : 
			base(EnumTypes.EMessageCode.GetGooglePlayGamesBindInfo, EnumTypes.EMessageCode.ResponseGooglePlayGamesBindInfo)
		{
			Log.Info("MessageGetGooglePlayGamesBindInfo", Log.ECategory.DEFAULT);

            m_listener = listener;
            m_data = new ClientConnection.GetGooglePlayGamesBindInfo 
			{
				portalId = portalId,
				gpgId = gpgId
			};

			// m_listener is assigned above because this branch calls the handler before the
			// constructor returns.
			if (StartGame.Get.disableServer)
			{
				var response = new ResponseGooglePlayGamesBindInfo()
				{
					gpgBindedToPortalId = string.Empty,
					portalBindedToGPGId = string.Empty
				};

				HandleExpectedResponse(response);
			}
        }

		override protected void HandleExpectedResponse(ClientConnection.ResponseGooglePlayGamesBindInfo response)
		{
            if (m_listener != null)
            {
                m_listener(response);
            }
        }

        #endregion
    }
}
