/*
 * Places a clickable tournament overlay in a horizontal box and keeps it in step with a
 * TournamentManager. start must run before update, because it creates the overlay and stores the
 * manager and listener. Each update call reads the current UTC timestamp and shows the overlay
 * with a title and an HH:MM:SS countdown while a tournament is active, or hides it otherwise.
 * Clicks on the overlay reach the listener as a CLICK UserAction.
 */
using UnityEngine;
using BasicTypes;
using UGUI;
using GameUI;
using Model;
using Tournaments;
using Locations;
using Championships;


namespace Tournaments
{
    public class TournamentOverlayManager
    {
        //
        // UserEvents
        //
        #region USER EVENTS
        public delegate void OnUserAction( UserAction action);
        
        public class UserAction
        {
            public enum EAction {
                CLICK,
            }
            public EAction action;
        }
        #endregion
        
        // UI
        private UGUI_ActiveTournamentMapOverlay m_uiOverlay;
        private UGUI_HBox 		                m_uiParent;
    
		// manager instance
		private TournamentManager 			m_manager;
		// listeners
        private OnUserAction m_listeners;
		
		public TournamentOverlayManager()
		{
			
		}
		
		/// <summary>
		/// The overlay is added to the box with the given layout weight and stays hidden until an
		/// update call finds an active tournament. mouse_opaque and generate_click let it receive
		/// the clicks handled by onClick.
		/// </summary>
		public void start( UGUI_HBox parent, int weight, TournamentManager manager,  OnUserAction listener )
        {
            m_listeners = listener;
            
            m_uiParent = parent;
            m_manager = manager;
			
			m_uiOverlay = new UGUI_ActiveTournamentMapOverlay();
            m_uiParent.addChild(m_uiOverlay);
            m_uiParent.addWeight(m_uiOverlay, weight);
			
            m_uiOverlay.mouse_opaque = true;
            m_uiOverlay.generate_click = true;
            
            m_uiOverlay.addEventListener(UGUI_Event.EType.eClick, onClick);
			
			m_uiOverlay.visible = false;
		}
		
		public void update()
		{
			int now = TimeStamp.getNowUTS();

			// The same timestamp is used for the activity check and for the countdown, so both
			// agree within one call.
			if( m_manager.isTournamentActive(now) )
			{
				m_uiOverlay.visible = true;
                
                m_uiOverlay.m_label_title.text = getTournamentText(m_manager.info.activeTournament);
				
				
				m_uiOverlay.m_label_finish_seconds.text = parseNiceSeconds( m_manager.getSecondsToFinish( now ) );
            }
            else
            {
                m_uiOverlay.visible = false;
            }
		}

        private string getTournamentText(ModelActiveTournament tournament)
        {
            // A species-based tournament takes precedence. Otherwise the title uses the location,
            // which must then be non-null.
            if (tournament.species != null)
            {
                return Common.GetText("tournament.overlay.title.species").Replace("{species}", tournament.species.Name);
            }
            
            return Common.GetText("tournament.overlay.title.location").Replace("{location}", tournament.location.Name);
        }

        // Convert seconds to a right format of clock. For example: 30 -> 00:00:30, 60 -> 00:01:00
        private string parseNiceSeconds( int seconds )
        {
            // Example: 3725 s gives hours 1, minutes (3725 - 3600) / 60 = 2 and seconds 5, so
            // "01:02:05". Hours are not capped at 24, so 90000 s gives "25:00:00".
            int hours = seconds / 3600;                     // each hour contains 3600 seconds
            int minutes = (seconds - (hours * 3600)) / 60;  // rest seconds
            int realSeconds = seconds % 60;                 // seconds left over after whole minutes
            
            return hours.ToString("00") + ":" + minutes.ToString("00") + ":" + realSeconds.ToString("00");
        }
        
		/// <summary>
		/// The click is forwarded only when a listener was passed to start.
		/// </summary>
		private void onClick(UGUI_Event ev)
		{
            if (m_listeners != null)
            {
                m_listeners(new UserAction() { action = UserAction.EAction.CLICK });
            }
		}
    }
}
