/*
 * Opens the session by sending the session id, language, email, gender and device details. It
 * stores the player id and session number that the server returns on the shared Network instance.
 */
using ProtoBuf;
using System;
using Model;
using UnityEngine;

namespace ClientConnection
{
	public class MessageInit : MessageQuery<InitRequest, InitResponse>
	{
		public MessageInit(string sessionId, string lang, string email, EnumTypes.PlayerGender gender, string unityVersion)
			: base(EnumTypes.EMessageCode.InitRequest, EnumTypes.EMessageCode.InitResponse)
		{
			// Negative values are raised to 0 before the unsigned conversion, which would throw
			// OverflowException on them.
			uint versionCode = Convert.ToUInt32(Math.Max(AndroidVersion.versionCode, 0));
			string platform = "android";
			m_data = new InitRequest
			{
				sessionId = sessionId,
				lang = lang,				
				email = email == null ? string.Empty : email,
				gender = (uint)gender,
				unityVersion = unityVersion,
				osId = SystemInfo.operatingSystem,
				deviceId = SystemInfo.deviceModel,
			    gameId = versionCode,
				platform = platform
			};
		}

		override protected void HandleExpectedResponse(InitResponse answer)
		{
			Network.instance.playerId = answer.playerId;
			Network.instance.sessionNo = answer.sessionNo;
		}
	}
}
