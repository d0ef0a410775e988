/*
 * Game event for an unobtrusive notification, with one field per kind of content: ranking or
 * mission text, a hunt result, an animal shot but still alive, or a championship or tournament
 * advancement.
 */
using Model;
using ClientConnection;
using UnityEngine;
using Animals;
using Animal = Animals.Animal;

namespace Model
{
	public class GameEvent_NotInvasiveNotification : GameEvent
	{
		public Ranking ranking;
		public Mission mission;
		public Hunt hunt;
		public ShotButStillAlive shotButStillAlive;
		public ChampionshipAdvancement championshipAdvancement;
        public TournamentsAdvancement tournamentAdvancement;

		public class Ranking
		{
			public string m_title;
			public string m_description;

		}
		public class Mission
		{
			public string m_title;
			public string m_description;

		}

		public class Hunt
		{
			public Animal animal;
			public string weight;
			public string strPoints;
			public float points;
			public float distance;
			public HuntedAnimalWithIdMessage huntedAnimal;

			/// <summary>
			/// These three properties read from animal on each access, so animal must be assigned
			/// first; stars and title come from the animal itself, not from huntedAnimal.
			/// </summary>
			public PathInAssetBundle animalIconPath { get{ return animal.getPathToIcon44x44(); } }
			public uint stars { get { return animal.Stars; } }
			public string title { get { return animal.Name;	} }

		}

		public class ShotButStillAlive
		{
			public int animalId;
			public float distance;
		}

		public class ChampionshipAdvancement
        {
			public int championshipTimestamp;
			public string rank;
		}
        public class TournamentsAdvancement {

		}
	}
}
