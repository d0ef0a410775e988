/*
 * Tracks what the quest overlay should show through setters that only raise dirty flags, which
 * update() later consumes. The constructor subscribes to local game events and dispose
 * unsubscribes; a location state change marks the task list dirty. A refresh picks a quest by game
 * mode and asks each of its active tasks for its progress.
 */
using Gui;
using UnityEngine;

using Locations;
using Model;
using ClientConnection;
using Missions;
using EnumTypes = ClientConnection.EnumTypes;

namespace QuestsOverlay
{
  public class OverlayQuestsController
  {
    bool                          m_dirtyTasksToDisplay;

    ClientConnection.EnumTypes.GameMode   m_gameMode;
    Missions.Quest                m_quest;
    Locations.Location            m_location;

    bool                          m_showQuests;
    bool                          m_dirtyShowQuests;

    bool                          m_visible;
    bool                          m_dirtyVisible;

    public OverlayQuestsController()
    {
      createWindow();

      GameContext.Get.localGameEvents.addListener( onGameEvent );
    }

    public ClientConnection.EnumTypes.GameMode gameMode
    {
      get { return m_gameMode; }
      // Unlike the other setters, this one marks the tasks dirty even when the value is unchanged.
      set
      {
        m_gameMode            = value;
        m_dirtyTasksToDisplay = true;
      }
    }

    public Missions.Quest quest
    {
      get { return m_quest; }
      set
      {
        if( m_quest != value )
        {
          m_quest               = value;
          m_dirtyTasksToDisplay = true;
        }
      }
    }

    public Locations.Location location
    {
      get { return m_location; }
      set
      {
        if( m_location != value )
        {
          m_location            = value;
          m_dirtyTasksToDisplay = true;
        }
      }
    }

    public bool showQuests
    {
      get { return m_showQuests; }
      set
      {
        if( m_showQuests != value )
        {
          m_showQuests      = value;
          m_dirtyShowQuests = true;
        }
      }
    }

    public bool visible
    {
      get { return m_visible; }
      set
      {
        if( m_visible != value )
        {
          m_visible      = value;
          m_dirtyVisible = true;
        }
      }
    }

    public void dispose()
    {
      GameContext.Get.localGameEvents.removeListener( onGameEvent );

      destroyWindow();
    }

    public void update()
    {
      // Each flag is cleared before acting on it. A task refresh also marks visibility dirty, so
      // visibility is handled later in the same call.
      if( m_dirtyTasksToDisplay )
      {
        m_dirtyTasksToDisplay = false;

        refreshTasksToDisplay();

        m_dirtyVisible = true;
      }

      if( m_dirtyShowQuests )
      {
        m_dirtyShowQuests = false;
      }

      if( m_dirtyVisible )
      {
        m_dirtyVisible = false;
      }
    }

    void createWindow()
    {
    }

    void destroyWindow()
    {

    }

    void onGameEvent( GameEvent gameEvent )
    {
      // Only location state changes matter; other events are ignored.
      if( gameEvent is GameEvent_LocationStateChanged )
      {
        m_dirtyTasksToDisplay = true;
      }
    }

    void refreshTasksToDisplay()
    {
      // Without a location, nothing is refreshed.
      if( location != null )
      {
        Missions.Quest missionQuest = null;

        if( StartGame.Get.disableServer)
        {
          missionQuest = null;
        }
        else if( gameMode == EnumTypes.GameMode.HUNTING )
        {
          var mission = location.mission;

          // In HUNTING mode the location's mission supplies its current quest, unless the mission
          // is already accomplished.
          if( mission.state != EnumTypes.MissionNodeState.ACCOMPLISHED )
          {
            missionQuest = mission.current();
          }
        }
        else if( gameMode == EnumTypes.GameMode.FREEHUNT )
        {
          // In FREEHUNT mode the quest set through the quest property is used. Any other mode
          // leaves no quest.
          missionQuest = quest;
        }

        if( missionQuest != null )
        {
          var tasks = missionQuest.getActiveTasks();

          // forza l'aggiornamento dello stato per conservare il caching
          for( var i = 0; i < tasks.Count; i++ )
          {
            var task     = tasks[ i ];
            var progress = 0;
            var required = 0;

            // progress and required are discarded; only the call's effect on the task matters.
            task.calculateProgress( out progress, out required );
          }
        }
      }
    }
  }
}
