/*
 * Declares the protobuf-net message contracts the client exchanges over its connection: perk
 * updates, a debug command, platform account binding, challenge actions and state, ad tracking,
 * and duel requests with their responses. Each class is a plain field holder with no behaviour.
 * The numbers in the ProtoMember attributes, not the field names, identify the fields on the wire.
 * Nested contracts such as ResponseDuelInfo.PlayerDescription are encoded as length-delimited
 * sub-messages inside their parent.
 */
using ProtoBuf;

namespace ClientConnection
{
	[ProtoContract]
	public sealed class AttachedPerksUpdate
	{
		/// <summary>
		/// IsRequired=true makes protobuf-net write this field even when it holds 0. Renaming a
		/// field leaves the encoding unchanged, but changing its number or type breaks decoding on
		/// the other side.
		/// </summary>
		[ProtoMember(1, IsRequired=true)]
		public int regionId;
		/// <summary>
		/// This field reuses the nested type from RegionStateResponse, so its layout follows that
		/// contract. An absent array leaves nothing on the wire, so a reader may get null rather
		/// than an empty array.
		/// </summary>
		[ProtoMember(2, IsRequired=false)]
		public RegionStateResponse.AttachedPerks[] attachedPerks;
	}

	[ProtoContract]
	public sealed class DebugCommand
	{
		[ProtoMember(1, IsRequired=true)]
		public string command;
		[ProtoMember(2, IsRequired=true)]
		public string param1;
		[ProtoMember(3, IsRequired=true)]
		public string param2;
	}

	[ProtoContract]
	public sealed class GetGooglePlayGamesBindInfo
	{
		/// <summary>
		/// Both identifiers are optional; a null string is omitted from the encoding.
		/// </summary>
		[ProtoMember(1, IsRequired=false)]
		public string portalId;
		[ProtoMember(2, IsRequired=false)]
		public string gpgId;
	}

	[ProtoContract]
	public sealed class ResponseGooglePlayGamesBindInfo
	{
		[ProtoMember(1, IsRequired=false)]
		public string gpgBindedToPortalId;
		[ProtoMember(2, IsRequired=false)]
		public string portalBindedToGPGId;
	}

	[ProtoContract]
	public sealed class BindPlayerToGooglePlayGames
	{
		[ProtoMember(1, IsRequired=true)]
		public string gpgId;
	}

	[ProtoContract]
	public sealed class GetAppleGameCenterBindInfo
	{
		[ProtoMember(1, IsRequired=false)]
		public string portalId;
		[ProtoMember(2, IsRequired=false)]
		public string agcId;
	}

	[ProtoContract]
	public sealed class ResponseAppleGameCenterBindInfo
	{
		/// <summary>
		/// Each field is optional, so a response may carry any subset of them.
		/// </summary>
		[ProtoMember(1, IsRequired=false)]
		public string agcBindedToPortalId;
		[ProtoMember(2, IsRequired=false)]
		public string portalBindedToAgcId;
		[ProtoMember(3, IsRequired=false)]
		public string password;
	}

	[ProtoContract]
	public sealed class BindPlayerToAppleGameCenter
	{
		[ProtoMember(1, IsRequired=true)]
		public string agcId;
	}

	/// <summary>
	/// The task messages below share one layout, and protobuf does not encode the class. Only the
	/// chosen type tells them apart: locationId 3 and taskId 7 encode as 08 03 10 07 in each. The
	/// key is (tag &lt;&lt; 3) | 0 for a varint, giving 8 and 16.
	/// </summary>
	[ProtoContract]
	public sealed class ChallengeRevealTask
	{
		[ProtoMember(1, IsRequired=true)]
		public int locationId;
		[ProtoMember(2, IsRequired=true)]
		public int taskId;
	}

	[ProtoContract]
	public sealed class ChallengeActivateTask
	{
		[ProtoMember(1, IsRequired=true)]
		public int locationId;
		[ProtoMember(2, IsRequired=true)]
		public int taskId;
	}

	[ProtoContract]
	public sealed class ChallengeGetTaskRewards
	{
		[ProtoMember(1, IsRequired=true)]
		public int locationId;
		[ProtoMember(2, IsRequired=true)]
		public int taskId;
	}

	[ProtoContract]
	public sealed class ChallengeGetMilestoneRewards
	{
		[ProtoMember(1, IsRequired=true)]
		public int locationId;
	}

	[ProtoContract]
	public sealed class ChallengeSkip
	{
		[ProtoMember(1, IsRequired=true)]
		public int locationId;
	}

	[ProtoContract]
	public sealed class ChallengeActivateChallenge
	{
		[ProtoMember(1, IsRequired=true)]
		public int locationId;
	}

	[ProtoContract]
	public sealed class ChallengeReactivateChallenge
	{
		[ProtoMember(1, IsRequired=true)]
		public int locationId;
		/// <summary>
		/// A required bool is written even when false, so the receiver always sees an explicit
		/// value.
		/// </summary>
		[ProtoMember(2, IsRequired=true)]
		public bool failPermanently;
	}

	/// <summary>
	/// This class has no members, so its encoded body is zero bytes.
	/// </summary>
	[ProtoContract]
	public sealed class ChallengeRefresh
	{
	}

	[ProtoContract]
	public sealed class ChallengeRefreshResponse
	{
		[ProtoMember(1, IsRequired=false)]
		public ChallengeState[] challenges;
	}

	[ProtoContract]
	public sealed class ChallengeState
	{
		[ProtoMember(1, IsRequired=true)]
		public int locationId;
		[ProtoMember(2, IsRequired=false)]
		public TaskStateMessage[] tasks;
		/// <summary>
		/// Required ints are written even at zero; for example, milestone 0 still encodes as 18 00.
		/// </summary>
		[ProtoMember(3, IsRequired=true)]
		public int milestone;
		[ProtoMember(4, IsRequired=true)]
		public int revealedTaskId;
		[ProtoMember(5, IsRequired=true)]
		public int challengeState;
		[ProtoMember(6, IsRequired=true)]
		public int remainingTime;
		/// <summary>
		/// Without IsPacked, each bool element gets its own key and value.
		/// </summary>
		[ProtoMember(7, IsRequired=false)]
		public bool[] skippedMilestones;
	}

	[ProtoContract]
	public sealed class LastSeenAd
	{
		[ProtoMember(1, IsRequired=true)]
		public string tag;
	}

	[ProtoContract]
	public sealed class RequestJoinDuel
	{
		/// <summary>
		/// With int?, null leaves the field off the wire, so "not given" stays distinct from 0.
		/// </summary>
		[ProtoMember(1, IsRequired=false)]
		public int? idDuel;
	}

	[ProtoContract]
	public sealed class RequestDuelInfo
	{
		[ProtoMember(1, IsRequired=false)]
		public int? idDuel;
		[ProtoMember(2, IsRequired=false)]
		public string portalId;
		/// <summary>
		/// historyStart and historyEnd are optional; either, both or neither may be set.
		/// </summary>
		[ProtoMember(3, IsRequired=false)]
		public int? historyStart;
		[ProtoMember(4, IsRequired=false)]
		public int? historyEnd;
	}

	[ProtoContract]
	public sealed class RequestSetDuelState
	{
		[ProtoMember(1, IsRequired=true)]
		public int idDuel;
		[ProtoMember(2, IsRequired=true)]
		public int state;
	}

	[ProtoContract]
	public sealed class ResponseDuelInfo
	{
		[ProtoContract]
		public sealed class PlayerDescription
		{
			[ProtoMember(1, IsRequired=true)]
			public Profile profile;
			[ProtoMember(2, IsRequired=false)]
			public int? idWeapon;
			[ProtoMember(3, IsRequired=false)]
			public int? idAmmo;
			[ProtoMember(4, IsRequired=false)]
			public int[] idPerks;
			[ProtoMember(5, IsRequired=false)]
			public int? state;
			/// <summary>
			/// When present, a float is encoded as a fixed 32-bit value.
			/// </summary>
			[ProtoMember(6, IsRequired=false)]
			public float? score;
			[ProtoMember(7, IsRequired=false)]
			public int? idFreeHuntBuff;
		}

		[ProtoContract]
		public sealed class HistoryEvent
		{
			[ProtoMember(1, IsRequired=true)]
			public int timestamp;
			[ProtoMember(2, IsRequired=true)]
			public string player;
			[ProtoMember(3, IsRequired=false)]
			public HuntedAnimalForSummary hunted;
			[ProtoMember(4, IsRequired=false)]
			public Task task;
			[ProtoMember(5, IsRequired=false)]
			public int? hornPointsSum;
			[ProtoMember(6, IsRequired=false)]
			public int? hornPoints;
		}

		[ProtoMember(1, IsRequired=true)]
		public int idDuel;
		[ProtoMember(2, IsRequired=true)]
		public int state;
		[ProtoMember(3, IsRequired=true)]
		public int locationId;
		[ProtoMember(4, IsRequired=false)]
		public Profile[] obsoletePlayers;
		[ProtoMember(5, IsRequired=false)]
		public int? timestamp;
		[ProtoMember(6, IsRequired=false)]
		public int? creationTimestamp;
		[ProtoMember(7, IsRequired=false)]
		public int? deadlineTimestamp;
		[ProtoMember(8, IsRequired=false)]
		public ChampionshipRecord[] records;
		[ProtoMember(9, IsRequired=false)]
		public int? historyStart;
		[ProtoMember(10, IsRequired=false)]
		public ResponseDuelInfo.HistoryEvent[] historyEvents;
		[ProtoMember(11, IsRequired=false)]
		public ResponseDuelInfo.PlayerDescription[] players;
		/// <summary>
		/// This field and eloRewardsProgress are required, while the reward bounds below are
		/// nullable and may be missing.
		/// </summary>
		[ProtoMember(12, IsRequired=true)]
		public int eloRewardsRemainingTime;
		[ProtoMember(13, IsRequired=false)]
		public ItemRef[] eloRewards;
		[ProtoMember(14, IsRequired=true)]
		public int eloRewardsProgress;
		[ProtoMember(15, IsRequired=false)]
		public int? eloRewardMin;
		[ProtoMember(16, IsRequired=false)]
		public int? eloRewardMax;
	}

	[ProtoContract]
	public sealed class RequestDuelsRange
	{
		[ProtoMember(1, IsRequired=true)]
		public int start;
		[ProtoMember(2, IsRequired=true)]
		public int end;
		/// <summary>
		/// recruiting is required, so false is sent explicitly alongside the start and end values.
		/// </summary>
		[ProtoMember(3, IsRequired=true)]
		public bool recruiting;
	}

	[ProtoContract]
	public sealed class ResponseDuelsRange
	{
		/// <summary>
		/// Tag numbers belong to each contract on its own. Here locationId is tag 4, while in
		/// ResponseDuelInfo it is tag 3, and the two do not clash.
		/// </summary>
		[ProtoContract]
		public sealed class ShortDuelInfo
		{
			[ProtoMember(1, IsRequired=true)]
			public int idDuel;
			[ProtoMember(2, IsRequired=true)]
			public int state;
			[ProtoMember(3, IsRequired=false)]
			public Profile[] players;
			[ProtoMember(4, IsRequired=true)]
			public int locationId;
		}

		/// <summary>
		/// If the list is null, the response encodes to an empty message.
		/// </summary>
		[ProtoMember(1, IsRequired=false)]
		public ResponseDuelsRange.ShortDuelInfo[] list;
	}
}
