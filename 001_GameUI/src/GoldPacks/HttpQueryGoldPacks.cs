/*
 * Requests the gold-pack list for one session and hands the decoded reply to a caller-supplied
 * callback. The constructor logs the target address and stores the session ID and callback.
 * getFields sends the session ID as the only form field. On error the callback receives null; on
 * success it receives the deserialized reply.
 */
using System.Collections.Generic;
using ClientConnection;
using LHNetwork;
using SocialConnection;
using UnityEngine;

namespace GoldPacks {
	public class HttpQueryGoldPacks : HttpQuery {
		public delegate void OnResponse(PC_Model_Reply modelReply);
		
		string _sessionID;
		OnResponse _callback;
		
		public HttpQueryGoldPacks(string sessionID, OnResponse callback) : base(UrlType.GOLDPACKS) {
			Log.Info("querying for goldpacks: " + SocialApi.Instance.startupInfo.urls[UrlType.GOLDPACKS], Log.ECategory.DEFAULT);
			_sessionID = sessionID;
			_callback = callback;
		}
		
		public override Dictionary<string, string> getFields() {
			return new Dictionary<string, string>() { { "sessionId", _sessionID } };
		}
		
		public override void handleError(WWW www) {
			Log.Warning("Error when querying for available goldpacks from " + www.url +  ", error is " + www.error);
			if (_callback != null){
				_callback(null);
			}
		}

		/// <summary>
		/// With no callback set, the response bytes are never deserialized.
		/// </summary>
		public override void handleOK(WWW www) {
			if (_callback != null){
				PC_Model_Reply modelReply = Serialization.Deserialize<PC_Model_Reply>(www.bytes);
				_callback(modelReply);
			}
				
		}
	}
}
