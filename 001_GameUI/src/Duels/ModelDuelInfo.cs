/*
 * Builds the client model of a duel from the server reply, with its location, state, players with
 * their equipment, and championship records. serverTimestamp and localTimestamp are captured
 * together at conversion time, so deadlines in server time can be turned into seconds left on the
 * local clock. Player helpers find the local player and the opponent by portal id.
 */
using ClientConnection;
using BasicTypes;
using System.Collections.Generic;
using ClientConnection.EnumTypes;
using Championships;
using Model;
using UnityEngine;


namespace Duels
{
	public class ModelDuelInfo 
	{
		public int idDuel;
		public Locations.Location location;
		public EDuelState state;
		public int serverTimestamp;
		public int localTimestamp;
		public int deadlineTimestamp;
		public int secondsToFinish;
		public int secondsForRecruitment;

		public List <Championships.ModelChampionshipRecord> records = new List<ModelChampionshipRecord>();

		public List <PlayerDescription> players = new List<PlayerDescription>();

		public ModelDuelInfo()
		{
		}

		/// <summary>
		/// Returns the first player whose portal id differs from the given one, or null if none
		/// does.
		/// </summary>
		public PlayerDescription getOtherPlayerDescription (string portalId)
		{
			for (int i=0 ; i < players.Count; i++)
			{
				if (players[i].profile.PortalId != portalId) return players[i];
			}
			return null;
		}

		/// <summary>
		/// Shifts a server time onto the local clock. With the target at 1300, server 1000, local
		/// 5000 and now 5050 it gives 250.
		/// </summary>
		public int getSecondsTo(int localNow, int someServerTs)
		{
			return someServerTs - serverTimestamp + localTimestamp - localNow;
		}

		public int secondsToDeadline(int nowTimestamp)
		{
			if (state == EDuelState.MISSING)
				return -1;

			return deadlineTimestamp - serverTimestamp + localTimestamp - nowTimestamp;
		}

		/// <summary>
		/// Index 0 when the first player is the local one, otherwise 1; this assumes the opponent
		/// is the other of two entries.
		/// </summary>
		public int getLocalPlayerIndex() 
		{
			return players[0].profile.PortalId == PlayerInfo.Get.profile.PortalId ? 0 : 1;
		}

		public Model.Profile getOpponentProfile()
		{
			int index = 1 - getLocalPlayerIndex();
			return players[index].profile;
		}

		public class PlayerDescription
		{
			public	Model.Profile profile;

			public EDuelState	state;
			public float 		score; // nesahat!

			public Items.Weapon weapon;
			public Items.Ammo ammo;
			public List <Items.Perk> perks = new List<Items.Perk>();
			public Items.FreeHuntBuff bait;

			public static PlayerDescription fromServer(ResponseDuelInfo.PlayerDescription description)
			{
				PlayerDescription rv = new PlayerDescription ();

				rv.profile = Model.Profile.fromServer (description.profile);

				// A missing state becomes the state with numeric value 1.
				rv.state = (EDuelState) (description.state.HasValue ? description.state.Value : 1);
				rv.score = description.score == null ? 0 : (float) description.score;
				// Equipment is read only when a weapon id is present; ammo is then looked up in
				// the same branch.
				if (description.idWeapon != null)
				{
					rv.weapon = Items.Item.Dictionary[(int) description.idWeapon] as Items.Weapon;
					rv.ammo = Items.Item.Dictionary[(int) description.idAmmo] as Items.Ammo;
					rv.bait = (description.idFreeHuntBuff.HasValue && description.idFreeHuntBuff.Value != 0)?(Items.Item.Dictionary[(int) description.idFreeHuntBuff] as Items.FreeHuntBuff):null;
					if (description.idPerks != null)
					{
						for (int i=0 ; i < description.idPerks.Length; i++)
						{
							// A perk id of 0 adds null so the slot positions are kept; unknown ids
							// are left out with a warning, which can make the list shorter.
							if (description.idPerks[i] == 0)
							{
								rv.perks.Add(null);
							} else {
								Items.Perk p = Items.Item.Dictionary[description.idPerks[i]] as Items.Perk;
								if (p != null) {
									rv.perks.Add(p);
								} else {
									Debug.LogWarning("duel's perk is unknown: " + description.idPerks[i]);
								}
							}
						}
					}
				}
				return rv;
			}
		}

		public static ModelDuelInfo fromServer (ResponseDuelInfo duel)
		{
			ModelDuelInfo rv = new ModelDuelInfo ();

			rv.idDuel = duel.idDuel;
			if (!Locations.Location.Dictionary.TryGetValue(duel.locationId, out rv.location))
				rv.location = null;
			// A missing server time becomes local now, which makes the server-to-local offset
			// zero.
			rv.serverTimestamp = duel.timestamp != null ? (int)duel.timestamp : TimeStamp.getNowUTS();
			rv.localTimestamp = TimeStamp.getNowUTS();
			rv.state = (EDuelState)duel.state;
			// A missing deadline is set to 999 seconds from now.
			rv.deadlineTimestamp = duel.deadlineTimestamp != null ? (int) duel.deadlineTimestamp : (TimeStamp.getNowUTS() + 999);

			rv.players.Clear();
			if (duel.players != null)
			{
				for (int i=0 ; i < duel.players.Length; i++)
					rv.players.Add(PlayerDescription.fromServer(duel.players[i]));
			}
			if (duel.records != null)
			{
				for (int i=0 ; i < duel.records.Length; i++)
					rv.records.Add(ModelChampionshipRecord.fromServer(duel.records[i]));
			}

			return rv;
		}

	}
}
