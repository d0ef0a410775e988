using ProtoBuf;

namespace SocialConnection.Android
{
	/// <summary>
	/// Login and password of a mobile player account; kept by SocialApiMobile and saved to Google
	/// Play Games through ClientConnection.Serialization (type key 362 in PrecompiledProtos).
	/// </summary>
	[ProtoContract]
	public sealed class PlayerCredentials
	{
		[ProtoMember(1, IsRequired = false)]
		public string login;

		[ProtoMember(2, IsRequired = false)]
		public string pass;
	}
}
