/*
 * Downloads the game model, picking the plain or compressed model URL from the startup info.
 * Timestamp and version go as GET query parameters. On success the raw response bytes go to the
 * callback; on failure the game is sent to its crash path with the URL and the error.
 */
using LHNetwork;
using System.Collections.Generic;
using UnityEngine;

namespace LHNetwork
{
public class MessageModelRequest : HttpQuery
{
	public delegate void OnSuccess(byte[] data);
	
	private MessageModelRequest.OnSuccess m_callbackOnSuccess;
	private uint m_timestamp;
	private uint m_version;
	private bool m_compressed;
	
	/// <summary>
	/// The compressed flag only chooses between the MODEL_RESPONSE and COMPRESSED_MODEL_RESPONSE
	/// URLs.
	/// </summary>
	public MessageModelRequest(MessageModelRequest.OnSuccess callbackOnSuccess, uint timestamp, uint version, bool compressed) : base((!compressed) ? UrlType.MODEL_RESPONSE : UrlType.COMPRESSED_MODEL_RESPONSE)
	{
		this.m_callbackOnSuccess = callbackOnSuccess;
		this.m_timestamp = timestamp;
		this.m_version = version;
		this.m_compressed = compressed;
	}
	
	public override bool httpGet()
	{
		return true;
	}

	public override Dictionary<string, string> getFields()
	{
		return new Dictionary<string, string>
		{
			{
				"timestamp",
				this.m_timestamp.ToString()
			},
			{
				"version",
				this.m_version.ToString()
			}
		};
	}
	
	public override void handleError(WWW www)
	{
		// A failed model download is treated as fatal, passing the URL and the WWW error text to
		// StartGame.crash.
		StartGame.crash(StartGame.CrashType.GAME_MODEL_DOWNLOAD_FAILED, "Failed to download game model from " + www.url + ", error: " + www.error, false);
	}

	public override void handleOK(WWW www)
	{
		if (this.m_callbackOnSuccess != null)
		{
			this.m_callbackOnSuccess(www.bytes);
		}
	}
}
}
