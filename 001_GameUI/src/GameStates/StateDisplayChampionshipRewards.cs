/*
 * Shows the prize list of the ranked championship given in the start parameter. start builds a
 * ViewChampionshipsPrizes with a cup-click callback and hands it the championship, and finish
 * disposes the view. hide and unhide switch both the view and the shared fallback background.
 * Clicking a cup pushes the cup display with only that cup, without the list and profile.
 */
using System.Collections.Generic;

using Gui;
using HuntingInfo;
using ClientConnection;
using Model;
using HuntedAnimalForSummary = HuntingInfo.HuntedAnimalForSummary;

namespace GameStates
{
    public class StateDisplayChampionshipRewards : LetsHuntState
    {
        public class StartParameterRewards:SimpleStateMachine.StartParameter
        {
            public Championships.ModelRankedChampionship championship;
        }

        StateDisplayChampionshipRewards.StartParameterRewards m_startParameters;
        ViewChampionshipsPrizes m_viewChampionshipRewards;
        delegate void OnClickSwitchButton();
        /// <summary>
        /// Text used in place of a rank when the position is zero.
        /// </summary>
        string m_positionAboveLimit="1000+";

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            base.start(parameter);
            m_startParameters = parameter as StateDisplayChampionshipRewards.StartParameterRewards;
            buildUI();
        }

        public override void finish()
        {
            destroyUI();
            base.finish();
        }

        public override void unhide()
        {
            base.unhide();
            ViewFallbackBackground.get.showBackground(false);
            m_viewChampionshipRewards.visible=true;
        }

        public override void hide()
        {
            base.hide();
            ViewFallbackBackground.get.hideBackground();
            m_viewChampionshipRewards.visible=false;
        }

        private void buildUI()
        {
            m_viewChampionshipRewards=new ViewChampionshipsPrizes(onClickShowCup);
            buildRewardsLines(m_startParameters.championship);
        }

        private void destroyUI()
        {
            m_viewChampionshipRewards.dispose();
        }
        
        protected override void onClickReturn()
        {
            base.onClickReturn();
            popCurrentState(false);
        }
        
        private void buildRewardsLines(Championships.ModelRankedChampionship championship)
        {
            m_viewChampionshipRewards.championship=championship;
        }

        /// <summary>
        /// Example: position 5 gives "5", and position 0 gives "1000+".
        /// </summary>
        private string convertPositionToString(uint position)
        {
            if (position>0)
            {
                return position.ToString();
            }
            return m_positionAboveLimit;
        }
        
        /// <summary>
        /// A null record or a null animal array yields an empty list; otherwise each backend animal
        /// is converted in order.
        /// </summary>
        private System.Collections.Generic.List<HuntingInfo.HuntedAnimalForSummary> getLocationRecordAnimals(ChampionshipRecord.LocationRecord locationRecord)
        {
            List<HuntingInfo.HuntedAnimalForSummary> animalForSummaryList=new List<HuntedAnimalForSummary>();
            if (locationRecord!=null && locationRecord.animals!=null)
            {
                for (int i = 0; i < locationRecord.animals.Length; i++)
                {
                    HuntedAnimalForSummary haS=HuntedAnimalForSummary.fromBackend(locationRecord.animals[i]);
                    animalForSummaryList.Add(haS);
                }                
            }
            return animalForSummaryList;
        }

        private void onClickShowCup(PlayerProfile.ClientSideOwnedCup cup)
        {
            // Clicks that ShouldAcceptInput rejects are dropped.
            if (ShouldAcceptInput())
            {
                UpdateLastInputTimestamp();
                StartParameterDisplayCups startParameterDisplayCups=new StartParameterDisplayCups();
                // A one-cup list replaces the parameter's default empty list.
                startParameterDisplayCups.cupsToDisplay=new List<PlayerProfile.ClientSideOwnedCup>{cup};
                startParameterDisplayCups.showListAndProfile = false;
                pushState<StateDisplayCups>(startParameterDisplayCups, false);
            }
        }
        
    }
}
