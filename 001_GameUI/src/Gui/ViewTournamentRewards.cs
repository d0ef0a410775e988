/*
 * Tournament rewards screen that pairs its own prize list with a separately created
 * ViewChampionships header, which it retitles, strips of the switch button and bottom bar, and
 * ties to its own visibility and disposal. Setting tournament adds one prize entry for each
 * rewarded position, from 1 up to the last rewarded one.
 */
using Championships;
using Tournaments;

namespace Gui
{
    public class ViewTournamentRewards : ViewBase<ViewConnectorChampionshipsPrizes>
    {
        private ViewChampionships m_commonView;
        private OnUserAction _onUserAction;

        public class UserAction
        {
            public enum EAction
            {
                CLICK_INFO
            }

            public EAction action;
        }

        public delegate void OnUserAction(UserAction action);

        public ViewTournamentRewards(OnUserAction onUserAction) : base("GUI/Championships/ChampionshipsPrizes", GuiUtils.SortLayer.MAIN) {
            _onUserAction = onUserAction;
            
            m_commonView = new ViewChampionships();
            // Existing info listeners are removed so the button only reports CLICK_INFO to this
            // view's handler, and only when a handler was given.
            m_commonView.infoButton.onClick.RemoveAllListeners();
            m_commonView.infoButton.onClick.AddListener(() => {
		        if (_onUserAction != null)
		        {
		            _onUserAction(new UserAction() { action = UserAction.EAction.CLICK_INFO});
		        }
		    });

            m_commonView.title = Model.Common.GetText("tournament.rewards.title");
            m_commonView.description = Model.Common.GetText("tournament.rewards.description");
            connector.positionCaption.text = Model.Common.GetText("championship.ranking.header.position");
            connector.prizesCaption.text = Model.Common.GetText("championship.ranking.header.reward");

            m_commonView.switchButton.gameObject.SetActive(false);
            m_commonView.setBottomBar(false);
            m_commonView.setTournamentsIcon();
        }
        
        public ViewChampionships commonView
        {
            get {
                return m_commonView;
            }
        }

        public ModelActiveTournament tournament {
            set {
                int postitions = value.getLastRewardedPosition();
                // Positions start at 1, so a last rewarded position of 0 adds nothing; the content
                // is not cleared first, so each assignment adds entries after any already there.
                for(int i = 1; i <= postitions; ++i) {
                    var prizes = new ViewChampionshipsPrizesEntry(
                        connector.content.transform
                    );
                    prizes.position = i;
                    prizes.randomizedPrizes = value.getRewardsForPosition(i).randomRewards;
                    prizes.prizes = value.getRewardsForPosition(i).rewards;
                }
            }
        }
        
        public void update() {
        }
        
        /// <summary>
        /// Showing or hiding this view also shows or hides the header view.
        /// </summary>
        public override bool visible {
            get {
                return base.visible;
            }
        
            set {
                base.visible = value;
                m_commonView.visible = value;
            }
        }

        /// <summary>
        /// Disposes this view first, then the header view it created.
        /// </summary>
        public override void dispose()
        {
            base.dispose();
            m_commonView.dispose();
        }
    }
}
