/*
 * Drives the game HUD's progress bar for a run of up to three events, each worth a number of
 * horns. Assigning fhEvents places the brown, silver and gold markers along the bar at each
 * event's cumulative share of the total; assigning a new hornPoints value sets the bar and the
 * blue duel marker to points over total horns. While a new-task icon animation runs, the bar's
 * animator is disabled and the ProgressJump trigger is skipped.
 */
namespace Gui
{
    public class ViewFreeHuntEventProgress
    {
        private ViewGameHud m_gameHud;
        private System.Collections.Generic.List<EventDescription> m_fhEvents = new System.Collections.Generic.List<EventDescription>();
        private System.Action<string> animCallback;

        bool m_newTaskAnimStarted;
        private uint m_hornPoints;

        public ViewFreeHuntEventProgress(ViewGameHud gameHud, System.Action<string> animCallback)
        {
            m_gameHud = gameHud;
            this.animCallback = animCallback;
        }

        public bool newTaskAnimStarted
        {
            get
            {
                return m_newTaskAnimStarted;
            }
            set
            {
                // Disabling the animator stops bar animations during the icon animation; clearing
                // the flag enables it again.
                m_gameHud.connector.progressBarAnimator.enabled = !value;
                m_newTaskAnimStarted = value;
            }

        }
        public System.Collections.Generic.List<EventDescription> fhEvents
        {
            get { return m_fhEvents; }
            set
            {
                m_fhEvents.Clear();
                m_fhEvents.AddRange(value);
                updateEvents();
            }
        }

        public uint hornPoints
        {
            get { return m_hornPoints; }
            set
            {
                // Equal values are ignored, so repeating a value neither refreshes the bar nor
                // replays ProgressJump.
                if (m_hornPoints != value)
                {
                    m_hornPoints = value;
                    updateHornPoints();
                }
            }
        }

        void updateEvents()
        {
            float horns = 0;

            for (int i = 0; i < m_fhEvents.Count; i++)
            {
                horns += m_fhEvents[i].horns;
            }
            // h accumulates horns so each marker sits at the end of its event's segment: horns 10,
            // 20, 30 on a 300-unit bar give x = 50, 150 and 300.
            float h = 0;
            for (int i = 0; i < m_fhEvents.Count; i++)
            {
                h += m_fhEvents[i].horns;

                UnityEngine.RectTransform iconPart;
                switch (i)
                {
                    case 0:
                        iconPart = m_gameHud.connector.fhIconBrown;
                        break;
                    case 1:
                        iconPart = m_gameHud.connector.fhIconSilver;
                        break;
                    case 2:
                        iconPart = m_gameHud.connector.fhIconGold;
                        break;
                    // A fourth event logs a warning and ends the method, so it and any later
                    // events get no marker.
                    default:
                        Log.Warning("No icon for event " + i);
                        return;
                }

                float barWidth = m_gameHud.connector.fhIconsParent.rect.width;
                iconPart.anchoredPosition = new UnityEngine.Vector2(h * barWidth / horns, 0);
            }

        }

        /// <summary>
        /// Запускает анимацию вылета иконки в проогресс БГИ.
        /// </summary>
        /// <param name="color">Цвет животного - той иконки, которая должна вылетать.</param>
        public void startNewTaskAnimation(string color)
        {
            // Any color other than brown or silver, gold included, uses index 2; the indices match
            // the marker order in updateEvents.
            int index = 0;
            if (color == "brown")
            {
                index = 0;
            }
            else
            {
                if (color == "silver")
                {
                    index = 1;
                }
                else
                {
                    index = 2;
                }
            }
            m_gameHud.connector.barIconsAnimCallbacks[index].callback = animCallback;
            m_gameHud.connector.barIconAnimators[index].SetTrigger("Start");
        }

        private void updateHornPoints()
        {
            float horns = 0;

            for (int i = 0; i < m_fhEvents.Count; i++)
            {
                horns += m_fhEvents[i].horns;
            }
            // 30 points out of 60 total horns sets progress 0.5 and passes 0.5 to setDuelBlue.
            m_gameHud.connector.progressFreeHunt.progress = hornPoints / horns;
            m_gameHud.setDuelBlue(hornPoints / horns);
            if (!newTaskAnimStarted)
                m_gameHud.connector.progressBarAnimator.SetTrigger("ProgressJump");
        }

        /// <summary>
        /// Describes one of 3 FH Event
        /// </summary>
        public class EventDescription
        {
            //color
            public string name = "brown";
            public uint horns;
            public EState state = EState.WAITING;

            public enum EState
            {
                WAITING,
                SUCCEED,
                FAILED
            }
        }
    }
}
