/*
 * Sends a gift, chosen by index, to another player's portal id and runs a success callback when
 * the server answers with a plain okay. In offline mode the constructor answers itself with an
 * empty okay, so the callback fires before construction ends.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageGiveGift : MessageQuery<GiveGiftRequest, OkayResponse>
    {
        public delegate void OnSuccess();
        /// <summary>
        /// The listener is static and holds the callback of the latest instance; each request
        /// answers its own callback.
        /// </summary>
        public static OnSuccess m_successListener;

        private readonly OnSuccess m_instanceSuccessListener;

        public MessageGiveGift(OnSuccess successListener, Model.Profile recipient, uint giftIndex)
            : base(EnumTypes.EMessageCode.GiveGiftRequest, EnumTypes.EMessageCode.OkayResponse)
        {
            m_successListener = successListener;
            m_instanceSuccessListener = successListener;

            m_data = new ClientConnection.GiveGiftRequest
            {
                recipientPortalId = recipient.PortalId,
                giftIndex = giftIndex                
            };

            // Both listener fields are set above, since this branch calls the handler before the
            // constructor returns.
            if (StartGame.Get.disableServer)
            {
                HandleExpectedResponse(new OkayResponse());
            }
        }

        protected override void HandleExpectedResponse(OkayResponse msg)
		{
                        if (m_instanceSuccessListener != null)
                            {
								m_instanceSuccessListener();
							}
		}
	}
}
