/*
 * Contract for a tournament ranking view: callers push player records, a description, the
 * remaining seconds, a main icon path and location text. They also pass in a listener delegate
 * that receives TournamentRankingViewUserAction values.
 */
using System.Collections.Generic;

namespace GameUI
{
	public delegate void OnTournamentRankingUserAction (TournamentRankingViewUserAction action);

	public interface ITournamentView
	{
		void setRecords (List<TournamentPlayerRecord> records);
		
		void setDescription (string description);
		
		void setSecondsToFinish (int seconds);
		
		void setMainIcon (PathInAssetBundle iconPath);

		void setLocationText (string text);
		
		void setUserActionListener (OnTournamentRankingUserAction listener);
	}
}
