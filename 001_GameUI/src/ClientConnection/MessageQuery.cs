/*
 * Base for a typed request and response exchange. A subclass fills m_data; getMessage serializes
 * it with the request code, and handleAnswer branches on the reply code. A reply with the expected
 * code is deserialized to ResponseData and passed to HandleExpectedResponse. Code 1 is read as an
 * ErrorResponse for handleError, and any other code throws.
 */
using System;
using UnityEngine;
using ClientConnection.Extensions;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public abstract class MessageQuery<RequestData, ResponseData> : RichQuery
    {
        /// <summary>
        /// Request payload; each subclass sets it in its constructor, before getMessage serializes
        /// it.
        /// </summary>
        protected RequestData m_data;

        private EMessageCode m_code;
        private EMessageCode m_expectedResponseCode;

        public MessageQuery(EMessageCode code, EMessageCode expectedResponseCode)
        {
            m_code = code;
            m_expectedResponseCode = expectedResponseCode;
        }

        protected abstract void HandleExpectedResponse(ResponseData msg);

        /// <summary>
        /// INFO errors are ignored, WARNING errors are logged except error code 38, and every other
        /// level crashes the game through StartGame.crash.
        /// </summary>
        protected virtual void handleError(ErrorResponse msg)
        {
            ErrorLevel level = (ErrorLevel)msg.level;
            string message = "[Server error][Code: " + msg.code + "][Level: " + level + "][Request Code: " + m_code + " ]" + msg.message;
            switch (level)
            {
                case ErrorLevel.INFO: break;
                case ErrorLevel.WARNING:
                    if (msg.code != 38)
                    {
                        Log.Warning(message);
                    }
                    break;
                default:
                    StartGame.crash(StartGame.CrashType.SERVER_ERROR, "Server error: " + message, false);
                    break;
            }
        }

        public override RawMessage getMessage()
        {
            return new RawMessage((int)m_code, Serialization.Serialize( m_data )); 
        }

        public override void handleAnswer(RawMessage answer)
        {
            if (answer.m_code == (int)m_expectedResponseCode)
            {
                ResponseData data = Serialization.Deserialize<ResponseData>(answer.m_data);
                this.HandleExpectedResponse(data);
            }
            else if (answer.m_code == 1)
            {
                Log.Info("Got code: " + answer.m_code + "\nExpected code: " + (int)m_expectedResponseCode, Log.ECategory.DEFAULT);
                ErrorResponse err = Serialization.Deserialize<ErrorResponse>(answer.m_data);
                handleError(err);
            }
            else
            {
                throw new Exception("Unimplemented response " + answer.m_code + " for request " + m_code);
            }
        }

        /// <summary>
        /// These requests simulate no server-sent queries.
        /// </summary>
        public override bool spoofServerQueries()
        {
            return false;
        }
    }
}
