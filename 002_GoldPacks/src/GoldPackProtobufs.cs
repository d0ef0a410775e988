/*
 * protobuf-net message contracts for two replies: one carrying a transaction id, and one carrying
 * gold packs, item packs and subscriptions with an expiry time and a game id. The nested classes
 * describe the entries of each of the three arrays.
 */
using ProtoBuf;

namespace GoldPacks 
{
[ProtoContract]
public sealed class PC_Init_Reply
{
	/// <summary>
	/// The numbers in ProtoMember are the wire field tags, so changing one breaks compatibility
	/// with data already encoded.
	/// </summary>
	[ProtoMember(1,IsRequired=true)]
	public string txid;
}

[ProtoContract]
public sealed class PC_Model_Reply
{
	[ProtoContract]
	public sealed class GPM_Goldpack
	{
		[ProtoMember(1,IsRequired=true)]
		public string id;
		/// <summary>
		/// With IsRequired=false, protobuf-net skips writing this field when it is zero.
		/// </summary>
		[ProtoMember(2,IsRequired=false)]
		public uint definedOn;
		[ProtoMember(4,IsRequired=true)]
		public uint premium;
		/// <summary>
		/// Being nullable, a null value is left off the wire, so a reader can tell "absent" apart
		/// from an explicit zero.
		/// </summary>
		[ProtoMember(5,IsRequired=false)]
		public uint? premiumExtra;
		[ProtoMember(6,IsRequired=false)]
		public string tag;
		[ProtoMember(7,IsRequired=true)]
		public uint order;
		[ProtoMember(8,IsRequired=true)]
		public string icon;
		[ProtoMember(11,IsRequired=false)]
		public string promotion;
		[ProtoMember(12,IsRequired=false)]
		public uint? promotionPercent;
		[ProtoMember(13,IsRequired=false)]
		public uint? promotionSecondsLeft;
		[ProtoMember(14,IsRequired=true)]
		public string iTunesTier;
	}

	[ProtoContract]
	public sealed class GPM_ItemPack
	{
		[ProtoMember(1,IsRequired=true)]
		public string id;
		[ProtoMember(2,IsRequired=false)]
		public uint definedOn;
		[ProtoMember(4,IsRequired=true)]
		public string offerpackId;
		[ProtoMember(5,IsRequired=false)]
		public string tag;
		[ProtoMember(6,IsRequired=true)]
		public string icon;
		[ProtoMember(9,IsRequired=true)]
		public uint percentOff;
		[ProtoMember(10,IsRequired=true)]
		public string iTunesTier;
	}

	[ProtoContract]
	public sealed class GPM_Sub
	{
		[ProtoMember(1,IsRequired=true)]
		public string id;
		[ProtoMember(2,IsRequired=true)]
		public string modelId;
		[ProtoMember(3,IsRequired=true)]
		public string iTunesTier;
	}
	
	/// <summary>
	/// The arrays are encoded as repeated fields under tags 1, 3 and 4.
	/// </summary>
	[ProtoMember(1,IsRequired=true)]
	public GPM_Goldpack[] goldpacks;
	[ProtoMember(2,IsRequired=true)]
	public uint expirytime;
	[ProtoMember(3,IsRequired=true)]
	public GPM_ItemPack[] itempacks;
	[ProtoMember(4,IsRequired=true)]
	public GPM_Sub[] subs;		
	[ProtoMember(5,IsRequired=true)]
	public string gameId;
}
} // namespace GoldPacks
