/*
 * Carries the data for showing a hunted animal: its info, score, optional badge, record month,
 * boss flag, share flags and text, and callbacks for continue, return and opening the ranking.
 */
using SimpleStateMachine;
using Animals;
using HuntingInfo;

namespace GameStates
{
	public class StartParameterStateShowHuntedAnimal : StartParameter
	{
        public HuntedAnimalInfo hunted;
        public float scoreValue = 0.0f;
        public EBadge? badge;
        public uint recordMonth;
		public bool isBoss;
        public bool showShare;
        public bool showContinue;
        public OnAction onContinue;
        public OnAction onReturn;

        public string shareText;

		public OnAction onShowRanking;
        

        public delegate void OnAction();
	}
}
