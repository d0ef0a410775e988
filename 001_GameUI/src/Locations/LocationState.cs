/*
 * Client-side state of one location, overwritten from a server message by fromServer. Animal ids
 * are resolved through Animal.Dictionary and buff ids through Item.Dictionary, and the results are
 * kept in collections that are cleared on every call. Unknown boss and buff ids are skipped with a
 * warning. The gate state is rebuilt from the message each time, and challengeState is not touched
 * there.
 */
using System.Collections.Generic;
using Animals;
using Items;

namespace Locations
{
	public class LocationState
	{
		/// <summary>
		/// Values that freeHuntIcon is expected to hold. BRONZE maps to "brown", so compare against
		/// the constant, not the word.
		/// </summary>
		public class EMissionMode
		{
			public const string EMPTY = "empty";
			public const string RUNHUNT = "runhunt";
			public const string BRONZE = "brown";
			public const string SILVER = "silver";
			public const string GOLD = "gold";
		}

		/// <summary>
		/// Stays locked until the first server message says otherwise.
		/// </summary>
		public bool m_locked = true;
		public Dictionary<int, Animal> m_unlockedAnimals = new Dictionary<int, Animal>();
		public Dictionary<int, Animal> m_bosses = new Dictionary<int, Animal>();
		public string freeHuntIcon = EMissionMode.EMPTY;
		public bool freeHuntLocked;
		public bool runHuntLocked;
		public List<FreeHuntBuff> validFreeHuntBuffs = new List<FreeHuntBuff>();

		public GateState gateState;
		public ChallengeState challengeState;

		public void fromServer(ClientConnection.RegionStateResponse.LocationStateMessage locationState)
		{
			m_locked = locationState.locked;

			m_unlockedAnimals.Clear();
			if (locationState.unlockedAnimalsIds != null)
			{
				for (int i = 0; i < locationState.unlockedAnimalsIds.Length; i++)
				{
					int unlockedAnimalId = locationState.unlockedAnimalsIds[i];
					// Unlike bosses, an id missing from Animal.Dictionary throws here, and an id
					// that appears twice makes Add throw.
					Animal unlockedAnimal = Animal.Dictionary[unlockedAnimalId];
					m_unlockedAnimals.Add(unlockedAnimalId, unlockedAnimal);
				}
			}

			m_bosses.Clear();
			if (locationState.bossIds != null)
			{
				for (int i = 0; i < locationState.bossIds.Length; i++)
				{
					int currentBossId = locationState.bossIds[i];
					Animal currentBoss;
					if (Animal.Dictionary.TryGetValue(currentBossId, out currentBoss))
					{
						m_bosses.Add(currentBossId, currentBoss);
					}
					else
                    {
						Log.Warning("No animal boss defined for id " + currentBossId);						
                    }					
				}
			}

			// Copied as received; a null icon from the server stays null rather than falling back
			// to EMPTY.
			freeHuntIcon = locationState.freeHuntIcon;
			freeHuntLocked = locationState.freeHuntLocked;
			runHuntLocked = locationState.runHuntLocked;

			validFreeHuntBuffs.Clear();

			if (locationState.validFreeHuntBuffs != null)
			{
				foreach (int id in locationState.validFreeHuntBuffs)
				{
					Item buffTmp;
					if (!Item.Dictionary.TryGetValue(id, out buffTmp))
					{
						Log.Warning("validFreeHuntBuffs list has id that does not correspond to any item: " + id);
						continue;
					}

					// An id that resolves to an Item of another type becomes null here and is
					// skipped below.
					FreeHuntBuff buff = buffTmp as FreeHuntBuff;

					if (buff == null)
					{
						Log.Warning("validFreeHuntBuffs list has id that is not FreeHuntBuff: " + id);
						continue;
					}

					validFreeHuntBuffs.Add(buff);
				}
			}


			// gate
			if (locationState.gateState != null)
			{
				gateState = new GateState();
				gateState.fromBackend(locationState.gateState);
			}
			else
			{
				gateState = null;
			}

		}
	}
}
