/*
 * Plain data holders for a tournament ranking view: TournamentPlayerRecord is one ranking row, and
 * TournamentRankingViewUserAction describes what the user clicked in it.
 */
using UnityEngine;
using UGUI;
using Model;
using Championships;
using GameUI;

namespace GameUI
{
    public class TournamentPlayerRecord
    {
        public int index;
        public Profile playerProfile;
        /// <summary>
        /// Points and position are held as display strings, not numbers.
        /// </summary>
        public string points;
        public string position;
        public ModelChampionshipReward rewards;
        public bool isPlayer;
        public ModelChampionshipRecord modelRecord;
    }

    public class TournamentRankingViewUserAction
    {
        public enum EAction
        {
            CLICK_PLAYER,
            CLICK_RECORD,
            CLICK_MORE
        }

        public EAction action;
        public int index;
        public string playerId;
        public ModelChampionshipRecord modelRecord;
    }
}
