/*
 * Protobuf contract listing conditions: a level, a friend count, item conditions, mission, quest
 * and adventure ids, and a licence level. Every top-level member is optional and nullable, so a
 * condition that was not sent stays null rather than reading as zero.
 */
using ProtoBuf;
using System;

namespace ClientConnection {
	[ProtoContract]
	public sealed class Requirements {
		[ProtoMember(1, IsRequired = false)]
		public uint? level;

		[ProtoMember(2, IsRequired = false)]
		public uint? friends;

		[ProtoMember(3, IsRequired = false)]
		public ReqItem[] items;

		[ProtoContract]
		public sealed class ReqItem {
			[ProtoMember(1, IsRequired = false)]
			public int? idItem;

			[ProtoMember(2, IsRequired = false)]
			public int? idCategory;

			[ProtoMember(3, IsRequired = false)]
			public ReqField weaponDamage;
			
			[ProtoMember(4, IsRequired = false)]
			public ReqField weaponRange;

			[ProtoMember(5, IsRequired = false)]
			public ReqField weaponAccuracy;

			[ProtoMember(6, IsRequired = false)]
			public ReqField weaponFov;

			[ProtoMember(7, IsRequired = false)]
			public ReqField weaponAmmoCapacity;
		}

		/// <summary>
		/// A ReqField pairs a UInt32 field code with a MinMaxOptionals condition, and both members
		/// are required on the wire.
		/// </summary>
		[ProtoContract]
		public sealed class ReqField {
			[ProtoMember(1, IsRequired = true)]
			public UInt32 field;
			
			[ProtoMember(2, IsRequired = true)]
			public MinMaxOptionals condition;
		}

		/// <summary>
		/// Tags 4 to 7 carry on the outer class's numbering even though they are declared after the
		/// nested types. Only the tag decides how each member is encoded.
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public int? idMission;

		[ProtoMember(5, IsRequired = false)]
		public int? idQuest;
		
		[ProtoMember(6, IsRequired = false)]
		public int? idAdventure;
        
		[ProtoMember(7, IsRequired = false)]
		public ReqLicence licence;

		[ProtoContract]
		public sealed class ReqLicence {
			[ProtoMember(1, IsRequired = true)]
			public UInt32 id;

			[ProtoMember(2, IsRequired = true)]
			public UInt32 level;
		}
	}
}
