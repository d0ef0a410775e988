/*
 * Protobuf contract for a catalogue item. Every item carries required common and category data,
 * then optional sub-messages that add data for a particular kind, such as weapon stats, ammo,
 * upgrades, buffs, perks, chests, silver packs or licences. A reader learns what an item is by
 * checking which of these optional members are non-null. Nothing in the contract stops several of
 * them from being set at once. The nested classes define those sub-messages, and protobuf-net
 * encodes them by tag number. Value-type members marked required are written even when zero or
 * false, and nullable optional members only when they are set.
 */
using ProtoBuf;
using System;

namespace ClientConnection {
	[ProtoContract]
	public sealed class Item {
		[ProtoMember(1, IsRequired = true)]
		public Common common;

		[ProtoMember(2, IsRequired = true)]
		public CommonItem item;

		[ProtoMember(3, IsRequired = false)]
		public AssetBundle bundle;

		[ProtoMember(4, IsRequired = false)]
		public PackageItem package;

		[ProtoMember(5, IsRequired = false)]
		public WeaponItem weapon;

		[ProtoMember(6, IsRequired = false)]
		public AmmoItem ammo;

		[ProtoMember(7, IsRequired = false)]
		public ScopeItem scope;

		/// <summary>
		/// Tags 8 to 10 are unused in Item. A new member must take a tag not already used in this
		/// class, and existing tags must stay fixed so that encoded items decode into the same
		/// members.
		/// </summary>
		[ProtoMember(11, IsRequired = false)]
		public UpgradeItem upgrade;

		[ProtoMember(12, IsRequired = false)]
		public UpgradableItem upgradable;

		[ProtoMember(13, IsRequired = false)]
		public EquipmentBuffItem equipmentBuff;

		[ProtoMember(14, IsRequired = false)]
		public FreeHuntBuffItem freeHuntBuff;

		[ProtoMember(15, IsRequired = false)]
		public PerkItem perk;

		[ProtoMember(16, IsRequired = false)]
		public WeaponPartItem weaponPart;

		[ProtoMember(17, IsRequired = false)]
		public ChestItem chest;

		[ProtoMember(18, IsRequired = false)]
		public SilverPackItem silverPack;

		[ProtoMember(19, IsRequired = false)]
		public LicenceItem licence;

		[ProtoContract]
		public sealed class CommonItem {
			[ProtoMember(1, IsRequired = true)]
			public int idCategory;

			/// <summary>
			/// Tags 2, 3 and 5 are unused here, which is why showSingle and order sit at 4 and 6.
			/// </summary>
			[ProtoMember(4, IsRequired = true)]
			public bool showSingle;

			[ProtoMember(6, IsRequired = true)]
			public UInt32 order;
		}

		[ProtoContract]
		public sealed class PackageItem {
			[ProtoMember(1, IsRequired = false)]
			public ItemRef[] items;
		}

		[ProtoContract]
		public sealed class WeaponItem {
			[ProtoMember(1, IsRequired = true)]
			public UInt32 ammoCapacity;

			[ProtoMember(2, IsRequired = true)]
			public UInt32 loudness;

			/// <summary>
			/// Each Damage entry pairs a UInt32 target with a MinMax value, so one weapon can carry
			/// a separate damage range for each target.
			/// </summary>
			[ProtoMember(3, IsRequired = false)]
			public WeaponItem.Damage[] damages;

			[ProtoMember(4, IsRequired = true)]
			public Single reloadTimeExtra;

			[ProtoMember(5, IsRequired = true)]
			public Single aimingShakeSpeed;

			[ProtoMember(6, IsRequired = true)]
			public Single aimingShakeMax;

			[ProtoMember(7, IsRequired = true)]
			public Single shotShakeTime;

			[ProtoMember(8, IsRequired = true)]
			public Single shotShakeBackFactor;

			[ProtoMember(9, IsRequired = true)]
			public Single shotShakeHeight;

			/// <summary>
			/// A repeated float field: an empty array is not written, so it reads back the same as
			/// one that was never set.
			/// </summary>
			[ProtoMember(10, IsRequired = false)]
			public Single[] aimingFieldsOfView;

			/// <summary>
			/// Bow, like Sniper at tag 19, is a message holding a single bool. A null reference and
			/// an instance holding false are separate states that a reader may have to handle
			/// differently.
			/// </summary>
			[ProtoMember(11, IsRequired = false)]
			public WeaponItem.Bow bow;

			/// <summary>
			/// The id lists here and at tags 22 and 23 are plain ints, with no typed reference to
			/// the entries they name.
			/// </summary>
			[ProtoMember(12, IsRequired = false)]
			public int[] allowedSpeciesIds;

			[ProtoMember(13, IsRequired = true)]
			public WeaponItem.Range range;

			[ProtoMember(14, IsRequired = true)]
			public Single spreadAngle;

			[ProtoMember(15, IsRequired = true)]
			public Aiming aiming;

			[ProtoMember(16, IsRequired = true)]
			public int idRegion;

			[ProtoMember(17, IsRequired = true)]
			public int buttonStyle;

			/// <summary>
			/// idInfiniteAmmo, stars and the bullet-time floats are nullable, so null marks a value
			/// that was not sent rather than a zero.
			/// </summary>
			[ProtoMember(18, IsRequired = false)]
			public int? idInfiniteAmmo;

			[ProtoMember(19, IsRequired = false)]
			public Sniper sniper;

			[ProtoMember(20, IsRequired = false)]
			public Single? bulletTimeSoundPitchChangeTime;

			[ProtoMember(21, IsRequired = false)]
			public Single? bulletTimeSoundPitchScale;

			[ProtoMember(22, IsRequired = false)]
			public int[] allowedAmmoIds;

			[ProtoMember(23, IsRequired = false)]
			public int[] weaponParts;

			[ProtoMember(24, IsRequired = false)]
			public int? stars;
			
			[ProtoContract]
			public sealed class Range {
				/// <summary>
				/// All three Range floats are required, so every encoded Range writes each of them,
				/// even at zero.
				/// </summary>
				[ProtoMember(1, IsRequired = true)]
				public Single r1;

				[ProtoMember(2, IsRequired = true)]
				public Single r2;

				[ProtoMember(3, IsRequired = true)]
				public Single r2factor;
			}
			
			[ProtoContract]
			public sealed class Damage {
				[ProtoMember(1, IsRequired = true)]
				public UInt32 target;

				[ProtoMember(2, IsRequired = true)]
				public MinMax value;
			}

			[ProtoContract]
			public sealed class Bow {
				[ProtoMember(1, IsRequired = true)]
				public bool isBow;
			}

			[ProtoContract]
			public sealed class Aiming {
				[ProtoMember(1, IsRequired = true)]
				public MinMax accuracy;

				[ProtoMember(2, IsRequired = true)]
				public Single max2minTime;

				[ProtoMember(3, IsRequired = true)]
				public Single incOnMove;
			}

			[ProtoContract]
			public sealed class Sniper {
				[ProtoMember(1, IsRequired = true)]
				public bool isSniper;
			}
		}

		[ProtoContract]
		public sealed class AmmoItem {
			[ProtoMember(1, IsRequired = true)]
			public UInt32 shots;

			/// <summary>
			/// damageMods uses Modifiers.MltpFieldMod, a type nested inside Modifiers, whereas
			/// UpgradeItem.mods holds a whole Modifiers message.
			/// </summary>
			[ProtoMember(2, IsRequired = false)]
			public Modifiers.MltpFieldMod[] damageMods;

			[ProtoMember(3, IsRequired = false)]
			public Requirements requirements;
		}

		[ProtoContract]
		public sealed class OpticalItem {
			[ProtoMember(1, IsRequired = false)]
			public Single[] fieldsOfView;

			[ProtoMember(2, IsRequired = true)]
			public bool rangefinder;
		}

		[ProtoContract]
		public sealed class ScopeItem {
			[ProtoMember(1, IsRequired = true)]
			public bool set;
		}
		[ProtoContract]
		public sealed class UpgradeItem {
			[ProtoMember(1, IsRequired = true)]
			public UInt32 lvl;

			/// <summary>
			/// lvl is required but maxLvl is nullable, so an upgrade always states its level and
			/// may leave out a cap.
			/// </summary>
			[ProtoMember(2, IsRequired = false)]
			public UInt32? maxLvl;

			[ProtoMember(3, IsRequired = false)]
			public Modifiers mods;

			[ProtoMember(4, IsRequired = false)]
			public Single? bulletTimeSoundPitchChangeTime;

			[ProtoMember(5, IsRequired = false)]
			public Single? bulletTimeSoundPitchScale;
			
			/// <summary>
			/// The same optional ItemRef shape appears as licencePoint on PerkItem at tag 10.
			/// </summary>
			[ProtoMember(6, IsRequired = false)]
			public ItemRef licencePoint;
		}

		[ProtoContract]
		public sealed class UpgradableItem {
			[ProtoMember(1, IsRequired = false)]
			public int[] idCategories;
		}

		[ProtoContract]
		public sealed class EquipmentBuffItem {
			[ProtoMember(1, IsRequired = true)]
			public UInt32 type;

			[ProtoMember(2, IsRequired = true)]
			public Single duration;
		}

		[ProtoContract]
		public sealed class FreeHuntBuffItem {
			[ProtoMember(1, IsRequired = false)]
			public int[] affectedSpeciesIds;
		}

		[ProtoContract]
		public sealed class ChestItem {
			/// <summary>
			/// color is a required string. The five counts after it are required UInt32 values,
			/// each written even when zero.
			/// </summary>
			[ProtoMember(1, IsRequired = true)]
			public string color;

			[ProtoMember(2, IsRequired = true)]
			public UInt32 blue;

			[ProtoMember(3, IsRequired = true)]
			public UInt32 green;

			[ProtoMember(4, IsRequired = true)]
			public UInt32 purple;

			[ProtoMember(5, IsRequired = true)]
			public UInt32 gold;

			[ProtoMember(6, IsRequired = true)]
			public UInt32 random;
			
			/// <summary>
			/// regionId is a string here, while WeaponItem and PerkItem hold an int idRegion, so
			/// values cannot be copied between them without conversion.
			/// </summary>
			[ProtoMember(7, IsRequired = false)]
			public string regionId;
		}
		
		[ProtoContract]
		public sealed class SilverPackItem {
			[ProtoMember(1, IsRequired = true)]
			public UInt32 silver;

			[ProtoMember(2, IsRequired = true)]
			public UInt32 percent;
			
			[ProtoMember(3, IsRequired = true)]
			public UInt32 oldPrice;
			
			[ProtoMember(4, IsRequired = true)]
			public bool best;
			
			[ProtoMember(5, IsRequired = true)]
			public bool popular;
		}

		[ProtoContract]
		public sealed class PerkItem {
			[ProtoMember(1, IsRequired = true)]
			public int level;

			[ProtoMember(2, IsRequired = true)]
			public int idRegion;

			[ProtoMember(3, IsRequired = true)]
			public string type;
            
			[ProtoMember(4, IsRequired = true)]
			public Single damagePerStar;
			
			[ProtoMember(5, IsRequired = true)]
			public Single expPerStar;
			
			[ProtoMember(6, IsRequired = true)]
			public Single silverPerStar;
			
			[ProtoMember(7, IsRequired = false)]
			public int[] affectedSpeciesIds;
			
			/// <summary>
			/// compensation is a required ItemRef, unlike the optional licencePoint at tag 10.
			/// </summary>
			[ProtoMember(8, IsRequired = true)]
			public ItemRef compensation;
			
			/// <summary>
			/// weightPerStar is nullable, while the other per-star factors are required floats
			/// written even at zero.
			/// </summary>
			[ProtoMember(9, IsRequired = false)]
			public Single? weightPerStar;

			[ProtoMember(10, IsRequired = false)]
			public ItemRef licencePoint;
		}

		[ProtoContract]
		public sealed class WeaponPartItem {
			[ProtoMember(1, IsRequired = true)]
			public string background;

			[ProtoMember(2, IsRequired = true)]
			public string icon;

			[ProtoMember(3, IsRequired = true)]
			public string type;
		}

		[ProtoContract]
		public sealed class LicenceItem {
			[ProtoMember(1, IsRequired = true)]
			public bool point;

			[ProtoMember(2, IsRequired = true)]
			public int idUnlock;
		}
	}
}
