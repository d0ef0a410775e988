/*
 * Converts the server's player profile response into client fields, resolving the weapon, best
 * animal, region and cup ids through the game's dictionaries and deriving accuracy. The resulting
 * cups are kept sorted by end time, and numCupsAtPosition counts them per place.
 */
using ClientConnection;
using ClientConnection.EnumTypes;
using Model;
using System;
using Locations;
using System.Collections.Generic;
using UnityEngine;

namespace PlayerProfile
{
	public class ClientSidePlayerProfileResponse
	{
		public Model.Profile player;
		public int playerLevel;
		public int playerExp;
		public int levelMaxExp;

		public int total_shots;
		public int total_hits;
		public int accuracy_percent;
		public int hunted_animals;
		public int hearth_shots;
		public int first_in_tournaments;
		public int second_in_tournaments;
		public int third_in_tournaments;
		public int free_hunts;
		public int run_hunts;
		public int duels_won;
		public Items.Weapon favourite_weapon;
		public HuntingInfo.HuntedAnimalInfo best_animal;
		public string playerRank;
		public Region currentRegion;

		public List<ClientSideOwnedCup> cups = new List<ClientSideOwnedCup>(); 

		public static ClientSidePlayerProfileResponse fromServer(ClientConnection.PlayerProfileResponse response)
		{
			ClientSidePlayerProfileResponse ret = new ClientSidePlayerProfileResponse();

			ret.player = new Model.Profile(response.portalId);

			ret.player.country = response.playerCountry;
			// A missing elo becomes 0.
			ret.player.elo = response.elo.HasValue ? response.elo.Value : 0.0f;
			
			ret.playerLevel = response.playerLevel;
			ret.levelMaxExp = response.levelMaxExp;
            ret.playerExp = response.playerExp;
			
			ret.duels_won = response.wonDuelsNum;
			
			ret.total_hits = response.hits;
			ret.total_shots = response.shots;
			// Integer percentage rounded down, so 37 hits from 50 shots give 74. Zero shots give 0
			// instead of dividing by zero.
			ret.accuracy_percent = response.shots > 0 ? (response.hits * 100) / response.shots : 0;
			
			ret.hunted_animals = response.kills;
			ret.hearth_shots = response.heartShots;
			
			ret.first_in_tournaments = response.firstInTournaments;
			ret.second_in_tournaments = response.secondInTournaments;
			ret.third_in_tournaments = response.thirdInTournaments;
			
			ret.free_hunts = response.freeHunts;
			ret.run_hunts = response.runHunts;
			
			// An unknown id leaves no favourite weapon. A known id whose item is not a Weapon also
			// yields null through the as cast.
			if (Items.Item.Dictionary.ContainsKey(response.favWeaponId)) {
				ret.favourite_weapon = Items.Item.Dictionary[response.favWeaponId] as Items.Weapon;
			} else {
				ret.favourite_weapon = null;
				Log.Info("Player has no favourite weapon established!");
			}
			
			if (response.bestAnimal != null) {
				ret.best_animal = HuntingInfo.HuntedAnimalInfo.fromBackend(response.bestAnimal);
			} else {
				ret.best_animal = null;
			}
			
			ret.playerRank = response.playerRank;
			// Unlike the weapon, the region id is not checked first, so an id missing from
			// Region.Dictionary throws.
			ret.currentRegion = Region.Dictionary[response.currentRegionId];

			if (response.cups != null) {
				for (int i = 0; i < response.cups.Length; ++i) {
					ret.cups.Add(ClientSideOwnedCup.fromServer(response.cups[i]));
				}

				if (ret.cups.Count > 1) {
					// Sorts by activeUntil in ascending order, so the cup that ends first comes
					// first. List.Sort is not stable, so cups with equal end times may swap order.
					ret.cups.Sort((x,y) => x.activeUntil.CompareTo(y.activeUntil));
				}
			}

			return ret;
		}

		/// <summary>
		/// Counts the cups whose position equals the argument, for example 1 to count first places.
		/// </summary>
		public int numCupsAtPosition(int position)
		{
			int result = 0;
			for (int i = 0; i < cups.Count; ++i)
			{
				if (cups[i].position == position) {
					++result;
				}
			}
			return result;
		}
	}
}
