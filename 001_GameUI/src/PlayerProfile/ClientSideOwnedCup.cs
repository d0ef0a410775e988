/*
 * Turns a server cup record into a client object with resolved Location and Species references. It
 * builds the cup's localized title and description from text keys chosen by cup type and place.
 */
using ClientConnection;
using System;
using System.Collections.Generic;
using Locations;
using Animals;
using Species = Animals.Species;

namespace PlayerProfile
{
	public class ClientSideOwnedCup
	{
		public int activeSince;
		public int activeUntil;
		public string rank;
		public int position;
		public ClientConnection.EnumTypes.ECupType type;
		public Location location;
		public List<Species> species = new List<Species>();

		public static ClientSideOwnedCup fromServer(ClientConnection.OwnedCup cup)
		{
			ClientSideOwnedCup ret = new ClientSideOwnedCup();

			ret.activeSince = cup.activeSince;
			ret.activeUntil = cup.activeUntil;
			ret.position = cup.position;
			ret.rank = cup.rank;
			ret.type = (ClientConnection.EnumTypes.ECupType)cup.type;
			// A missing or non-positive location id leaves location null, which the description
			// shows as "xxx". A present id must exist in Location.Dictionary or the lookup throws.
			if (cup.location != null && cup.location.Value > 0) {
				ret.location = Location.Dictionary[cup.location.Value];
			}
			if (cup.species != null && cup.species.Length > 0) {
				for (int i = 0; i < cup.species.Length; ++i) {
					ret.species.Add(Species.Dictionary[cup.species[i]]);
				}
			}

			return ret;
		}
		
		public string name {
			get {
				// For example, a RANKING_SPECIES cup at position 2 looks up
				// "cup.top.text.ranking.species.place.2".
				string k = "cup.top.text.";
				k += getCupTypeSuffix();
				k += ".place." + position;
				return Model.Common.GetText(k);
			}
		}

		public string description
		{
			get {
				// Each placeholder is replaced in turn, so the text behind this cup type's key
				// decides which of rank, location and species actually appear.
				return Model.Common.GetText("cup.middle.text." + getCupTypeSuffix())
					.Replace("{rank}", Model.GameContext.Get.getRankShortName(rank))
						.Replace("{location}", location != null ? location.Name : "xxx")
							.Replace("{species}", getNiceSpeciesNames());
			}
		}

		private string getCupTypeSuffix()
		{
			switch(type) {
				case ClientConnection.EnumTypes.ECupType.CHAMPIONSHIP_LOCATION:
					return "championship.location";
				case ClientConnection.EnumTypes.ECupType.CHAMPIONSHIP_SPECIES:
					return "championship.species";
				case ClientConnection.EnumTypes.ECupType.RANKING_LOCATION:
					return "ranking.location";
				case ClientConnection.EnumTypes.ECupType.RANKING_SPECIES:
					return "ranking.species";
			}
			// Cup types other than the four listed fall back to this suffix, which gives keys
			// under "unknown.cup.type".
			return "unknown.cup.type";
		}
		
		/// <summary>
		/// Joins names with a comma and a space, so two species give "A, B"; an empty list gives an
		/// empty string.
		/// </summary>
		private string getNiceSpeciesNames()
		{
			string result = string.Empty;
			for (int i = 0; i < species.Count; ++i) {
				result += species[i].Name;
				if (i+1 < species.Count) {
					result += ", ";
				}
			}
			return result;
		}
	}
}
