/*
 * Protobuf contracts that describe a game map as a tree of nested messages. A GameMap holds a
 * bundle and its regions, and each region holds locations. Each location holds spawn points,
 * weather models, quests, task lists, reward entries and graphs of position-and-rotation vertices.
 * The types hold data only, and protobuf-net reads and writes each member by the tag number in its
 * ProtoMember attribute, not by where it is declared. Value-type members marked required are
 * written even when they are zero or false. Nullable optional members are written only when they
 * hold a value, so null means the value was not sent.
 */
using ProtoBuf;
using System;

namespace ClientConnection {
	[ProtoContract]
	public sealed class GabrielGraph {
		/// <summary>
		/// A repeated field: an empty array writes nothing, so on the wire it looks the same as an
		/// array that was never set.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public Vertex3[] vertices;

		[ProtoMember(2, IsRequired = true)]
		public string name;
	}

	[ProtoContract]
	public sealed class Vertex3 {
		[ProtoMember(1, IsRequired = true)]
		public Vector3 position;
		
		[ProtoMember(2, IsRequired = true)]
		public Vector3 rotation;
	}

	[ProtoContract]
	public sealed class GameMap {
		[ProtoMember(1, IsRequired = true)]
		public AssetBundle bundle;

		[ProtoMember(2, IsRequired = false)]
		public Region[] regions;
		
		[ProtoContract]
		public sealed class Region {
			[ProtoMember(1, IsRequired = true)]
			public Common common;

			[ProtoMember(2, IsRequired = true)]
			public AssetBundle bundle;

            [ProtoMember(3, IsRequired = true)]
            public Requirements requirements;

			[ProtoMember(4, IsRequired = true)]
			public string colorPositionOnMap;

			[ProtoMember(5, IsRequired = false)]
			public Location[] locations;

			[ProtoMember(6, IsRequired = true)]
			public int order;

			/// <summary>
			/// The airport uses the same nested IconOnMapInfo type that Location.mapInfo refers to
			/// as Region.IconOnMapInfo, so changing its members changes both messages.
			/// </summary>
			[ProtoMember(7, IsRequired = true)]
			public IconOnMapInfo airport;

			[ProtoContract]
			public sealed class IconOnMapInfo {
				[ProtoMember(1, IsRequired = true)]
				public Requirements requirements;

				[ProtoMember(2, IsRequired = true)]
				public Vector2 positionOnRegion;

				[ProtoMember(3, IsRequired = true)]
				public UInt32 order;
			}

			/// <summary>
			/// Region has no tag 8, so its tags go from 7 to 9. A new member needs a tag not
			/// already taken in this class. Existing tags must stay the same, or data already
			/// encoded will be read into the wrong members.
			/// </summary>
			[ProtoMember(9, IsRequired = true)]
			public MinMax rangeDamage;

			[ProtoMember(10, IsRequired = true)]
			public MinMax rangeRange;

			[ProtoMember(11, IsRequired = true)]
			public MinMax rangeAccuracy;

			[ProtoMember(12, IsRequired = true)]
			public MinMax rangeAmmoCapacity;

			/// <summary>
			/// Tag 13 is also unused in Region, so regionSettings sits at 14.
			/// </summary>
			[ProtoMember(14, IsRequired = true)]
			public Settings regionSettings;
            
			[ProtoMember(15, IsRequired = true)]
			public int licenceId;

			[ProtoContract]
			public sealed class Location {
				[ProtoMember(1, IsRequired = true)]
				public Common common;

				[ProtoMember(2, IsRequired = true)]
				public AssetBundle bundle;

				[ProtoMember(3, IsRequired = true)]
				public string splashPath;

				[ProtoMember(4, IsRequired = true)]
				public Region.IconOnMapInfo mapInfo;

				/// <summary>
				/// The bribe is nullable, so an absent value reads back as null, which is not the
				/// same as an explicit zero.
				/// </summary>
				[ProtoMember(5, IsRequired = false)]
				public UInt32? bribe;

				[ProtoMember(6, IsRequired = true)]
				public bool premium;
				
				[ProtoMember(7, IsRequired = false)]
				public SpawnPoint[] spawnPoints;
		
				[ProtoContract]
				public sealed class SpawnPoint {
					[ProtoMember(1, IsRequired = true)]
					public Common common;

					[ProtoMember(2, IsRequired = true)]
					public Vector3 startPosition;

					[ProtoMember(3, IsRequired = true)]
					public Vector3 startCamera;
					
					[ProtoMember(4, IsRequired = true)]
					public Vector3 destPosition;
					
					[ProtoMember(5, IsRequired = true)]
					public Vector3 destCamera;
					
					[ProtoMember(6, IsRequired = true)]
					public UInt32 delay;
					
					/// <summary>
					/// This member is declared before tag 7, but only its tag decides where it goes
					/// on the wire. Being nullable, it is null when no quantity was sent.
					/// </summary>
					[ProtoMember(8, IsRequired = false)]
					public uint? quantity;

					[ProtoMember(7, IsRequired = true)]
					public UInt32 interval;

					[ProtoMember(9, IsRequired = true)]
					public UInt32 ai;

					[ProtoMember(10, IsRequired = true)]
					public MinMaxUInt animalsQuantity;

					[ProtoMember(11, IsRequired = false)]
					public SpawnAnimalRef[] animals;

					/// <summary>
					/// A repeated list of MinMax values, unlike flyStartAngle at tag 14, which is a
					/// single optional MinMax.
					/// </summary>
					[ProtoMember(12, IsRequired = false)]
					public MinMax[] flyHorizontalAngle;

					[ProtoMember(13, IsRequired = false)]
					public MinMax[] flyHorizontalAngleChange;

					[ProtoMember(14, IsRequired = false)]
					public MinMax flyStartAngle;
					
					[ProtoMember(15, IsRequired = false)]
					public string startTexture;

					[ProtoMember(16, IsRequired = false)]
					public string destTexture;

					[ProtoMember(17, IsRequired = false)]
					public MinMax startTextureDistance;

					[ProtoMember(18, IsRequired = false)]
					public MinMax destTextureDistance;

					/// <summary>
					/// Nullable bools give three states: true, false and unset. The unset state is
					/// simply not written.
					/// </summary>
					[ProtoMember(19, IsRequired = false)]
					public bool? randomizeStartTextureOnce;

					[ProtoMember(20, IsRequired = false)]
					public bool? randomizeDestTextureOnce;
					
					[ProtoMember(21, IsRequired = false)]
					public MinMaxUInt groupCount;

					[ProtoMember(22, IsRequired = false)]
					public MinMax groupDistance;
					
					/// <summary>
					/// A plain string: nothing in these contracts ties it to a GabrielGraph entry,
					/// so any matching against gabrielGraphs is left to whoever reads the data.
					/// </summary>
					[ProtoMember(23, IsRequired = false)]
					public string gabrielGraphName;
					
					/// <summary>
					/// A required bool, written even when it is false.
					/// </summary>
					[ProtoMember(24, IsRequired = true)]
					public bool overrideSpawnWithGraph;
					
					[ProtoMember(25, IsRequired = false)]
					public string waypointsName;
				}

				/// <summary>
				/// Location's own tags resume at 8 after the nested SpawnPoint class. One tag
				/// sequence runs across the members declared before and after the nested types.
				/// </summary>
				[ProtoMember(8, IsRequired = false)]
				public int? idMission;
				
				[ProtoMember(9, IsRequired = false)]
				public WeatherModel[] weatherModel;
				
				[ProtoContract]
				public sealed class WeatherModel {
					[ProtoMember(1, IsRequired = true)]
					public UInt32 id;

					[ProtoMember(2, IsRequired = false)]
					public AssetBundle bundle;
				}

				/// <summary>
				/// freeHuntTimeLimit and energyNeededToEnterFreeHunt are required ints, written
				/// even when zero. The run-hunt pair at tags 17 and 18 follows the same rule.
				/// </summary>
				[ProtoMember(10, IsRequired = true)]
				public int freeHuntTimeLimit;

				[ProtoMember(11, IsRequired = true)]
				public int energyNeededToEnterFreeHunt;
				
				[ProtoMember(12, IsRequired = false)]
				public Quest[] freeHuntQuests;
				
				[ProtoMember(13, IsRequired = false)]
				public string shareIcon;
				
				[ProtoMember(14, IsRequired = true)]
				public bool customMapIcons;

				[ProtoMember(15, IsRequired = true)]
				public int idRequiredTickets;

				[ProtoMember(16, IsRequired = false)]
				public Quest[] runHuntQuests;

				[ProtoMember(17, IsRequired = true)]
				public int runHuntTimeLimit;

				[ProtoMember(18, IsRequired = true)]
				public int energyNeededToEnterRunHunt;

				[ProtoMember(19, IsRequired = false)]
				public GabrielGraph[] gabrielGraphs;
				
				/// <summary>
				/// Adventure is nested in Location, and in these contracts it is reached only
				/// through the single optional adventure member at tag 20.
				/// </summary>
				[ProtoContract]
				public sealed class Adventure {
					[ProtoMember(1, IsRequired = true)]
					public Common common;

					[ProtoMember(2, IsRequired = false)]
					public Task[] tasks;
				}

				[ProtoMember(20, IsRequired = false)]
				public Adventure adventure;
				
				[ProtoMember(21, IsRequired = false)]
				public Task[] challenges;

				[ProtoMember(22, IsRequired = false)]
				public Task[] preChallenges;

				/// <summary>
				/// The entries use the Rewards type, which differs from the RewardSet used by
				/// DailyQuest. Nothing here pairs them by index with the challenges at tag 21.
				/// </summary>
				[ProtoMember(23, IsRequired = false)]
				public Rewards[] challengeRewards;
			}
		}
	}
}
