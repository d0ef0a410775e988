/*
 * Asks the server to grant an item amount tied to a named tutorial. The reply carries the player
 * state, which is parsed into the model before the optional callback runs. With the server
 * disabled the parse is skipped and only the callback fires.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageGiveTutorialItem : MessageQuery<GiveTutorialItem, PlayerResponse>
    {
        public delegate void OnResponse();

        #region Protected interface

        private OnResponse m_callback;

        public MessageGiveTutorialItem(string tutorialName, int itemId, int amount, OnResponse callback)
            : base(EnumTypes.EMessageCode.GiveTutorialItem, EnumTypes.EMessageCode.PlayerResponse)
        {
            // amount is cast to uint, so a negative value wraps; for example, -1 becomes
            // 4294967295.
            m_data = new GiveTutorialItem
            {
                name = tutorialName,
                item = new ItemRef
                {
                    idItem = itemId,
                    amount = (uint)amount
                }
            };

            m_callback = callback;
        }

        override protected void HandleExpectedResponse(PlayerResponse msg)
        {
            if(!StartGame.Get.disableServer)
            {
                ParsePlayerResponse.parse(msg);
            }
            
			if(m_callback != null)
			{
				m_callback();				
			}
        }

        #endregion
    }
}
