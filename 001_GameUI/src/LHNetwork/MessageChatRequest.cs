/*
 * Sends chat calls as JSON bodies of the form id, method, params: a poll over several channels, a
 * post of a payload to one channel, or a report of one post. The request type picks the
 * constructor to use and which fields getJson reads. Successful responses are passed unchanged to
 * the caller's callback; errors are silently dropped.
 */
using System.Collections.Generic;
using System.Text;
using SocialConnection;
using UnityEngine;

namespace LHNetwork
{
	public class MessageChatRequest : HttpQuery
	{
		public enum ChatRequestType
		{
			POLL,
			POST,
			REPORT
		}
		
		public delegate void OnSuccess(WWW response);

		MessageChatRequest.OnSuccess m_callbackOnSuccess; 
		/// <summary>
		/// Shared by all chat requests; each JSON body built takes the current value and increments
		/// it, so ids are 1, 2, 3 and so on across requests.
		/// </summary>
		private static int m_id = 1;

		private List<Chat.ChatChannel> m_channels;
		private Chat.ChatChannel m_channel;
		private Chat.ChatPost m_post;
		private string m_payload;
		private ChatRequestType m_type;

		/// <summary>
		/// For POLL; the other two constructors serve POST (payload) and REPORT (post), and getJson
		/// reads only the fields its type needs.
		/// </summary>
		public MessageChatRequest(ChatRequestType type, OnSuccess callback, string url, List<Chat.ChatChannel> channels) : base(url)
		{
			m_type = type;
			m_callbackOnSuccess = callback;
			m_channels = channels;
			
		}
		
		public MessageChatRequest(ChatRequestType type, OnSuccess callback, string url, Chat.ChatChannel channel, string payload) : base(url)
		{
			m_type = type;
			m_callbackOnSuccess = callback;
			m_payload = payload;
			m_channel = channel;
			
		}
		
		public MessageChatRequest(ChatRequestType type, OnSuccess callback, string url, Chat.ChatChannel channel, Chat.ChatPost post) : base(url)
		{
			m_type = type;
			m_callbackOnSuccess = callback;
			m_post = post;
			m_channel = channel;
		}

		public override bool httpGet()
		{
			return true;
		}

		public override Dictionary<string, string> getFields()
		{		
			return new Dictionary<string, string>();
		}

		/// <summary>
		/// Failures call no callback, so the caller is never told that a chat request failed.
		/// </summary>
		public override void handleError(WWW www)
		{
		}

		public override void handleOK(WWW www)
		{			
			if(m_callbackOnSuccess != null)
			{
				m_callbackOnSuccess(www);
			}
		}

		/// <summary>
		/// Replaces the base GET or form logic entirely, so httpGet and getFields play no part
		/// here; the body is always a JSON POST.
		/// </summary>
		public override WWW getWWW()
		{		
			Dictionary<string, string> headers = new Dictionary<string, string>();
			headers.Add("Content-type", "application/json");
			return new WWW(url, Encoding.UTF8.GetBytes(getJson()), headers);
			
		}
		
		private string getJson()
		{
			SimpleJSON.JSONClass jsonRequest = new SimpleJSON.JSONClass();
			jsonRequest.Add("id", new SimpleJSON.JSONData(m_id));
			// params is added empty first, and each case below fills that same object through the
			// params indexer.
			jsonRequest.Add("params", new SimpleJSON.JSONClass());
			m_id++;

			switch (m_type)
			{
			case ChatRequestType.POLL:
				SimpleJSON.JSONArray channelsJson = new SimpleJSON.JSONArray();
				// Each channel contributes its iterator and token, so the server can return only
				// posts newer than the iterator.
				foreach (Chat.ChatChannel channel in m_channels)
				{
					SimpleJSON.JSONClass json = new SimpleJSON.JSONClass();
					json.Add("iterator", new SimpleJSON.JSONData(channel.iterator));
					json.Add("token", new SimpleJSON.JSONData(channel.token));

					channelsJson.Add(json);
				}
				jsonRequest.Add("method", new SimpleJSON.JSONData("poll"));
				jsonRequest["params"].Add("chs", channelsJson);
				break;
			case ChatRequestType.POST:
				jsonRequest.Add("method", new SimpleJSON.JSONData("post"));
				jsonRequest["params"].Add("payload", new SimpleJSON.JSONData(m_payload));
				jsonRequest["params"].Add("token", new SimpleJSON.JSONData(m_channel.token));
				break;
			case ChatRequestType.REPORT:
				jsonRequest.Add("method", new SimpleJSON.JSONData("report"));
				jsonRequest["params"].Add("post", new SimpleJSON.JSONData(m_post.id));
				jsonRequest["params"].Add("token", new SimpleJSON.JSONData(m_channel.token));
				break;
			}

			return jsonRequest.ToString();
		}
	}
}
