/*
 * Models a mission as an ordered list of quests plus a lookup by id. It keeps a static registry of
 * all missions and a lazily built index by Xmlid. Setting the state to ACCOMPLISHED pushes that
 * state into every quest. setNowActiveSpawnPoints resolves server spawn point ids against the
 * mission's location and copies them into the active location when it is this one.
 */
using ClientConnection;
using System.Collections.Generic;

namespace Missions
{
  /*-------------------------------------------------------------------
   * Mission
   * ------------------------------------------------------------------
   * the mission model.
   * */

  public class Mission : MissionNode
  {
    public List<Quest> questsInOrder = new List<Quest>();
    public Dictionary<int, Quest> Quests = new Dictionary<int, Quest>();
    public uint questsAccomplished;

    public Quest m_currentQuest;//if mission has many quests, current describes which quest is to be done now. For those missions with 1 quest this var is redundant.

    public static Dictionary<int, Mission> Dictionary = new Dictionary<int, Mission>();

    public Locations.Location location;

    //when mission is active - where to spawn animals:
    public Locations.ListSpawnPoint nowActiveSpawnPoints = new Locations.ListSpawnPoint();

    //caching:
    static Dictionary<string, Mission> xmlToMission = new Dictionary<string, Mission>();

    static void rebuildXMLToMission(bool forceRebuild)
    {
      // Built only when empty or forced, so missions added to Dictionary after the first lookup
      // can't be found until a forced rebuild. Add throws on a duplicate Xmlid.
      if (xmlToMission.Count == 0 || forceRebuild)
      {
        xmlToMission.Clear();
        foreach (Mission m in Dictionary.Values)
          xmlToMission.Add(m.Xmlid, m);
      }
    }

    //--------------
    public static Mission findByXmlId(string xmlid)
    {
      rebuildXMLToMission(false);
      Mission m;
      // A missing xmlid leaves m null, and null is returned.
      xmlToMission.TryGetValue(xmlid, out m);
      return m; 
    }
    //--------------
    ClientConnection.EnumTypes.MissionNodeState m_state;
    public override ClientConnection.EnumTypes.MissionNodeState state
    {
      get { return m_state; }
      set
      {
        m_state = value;
        // Only ACCOMPLISHED cascades to the quests; other states change the mission alone.
        if (m_state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED)
        {//update all the child quests
          for (int i = 0; i < questsInOrder.Count; i++)
            questsInOrder[i].state = value;
            }
        }
    }

    //--------------
    public Quest current()
    {
      return m_currentQuest;
    }

    //--------------
    public int getQuestIndex(Quest quest)
    {
      // Compares with == and returns -1 when the quest is not in the ordered list.
      for (int i = 0; i < questsInOrder.Count; i++)
        if (questsInOrder[i] == quest)
          return i;
      return -1;
    }

    //----------
    public void setNowActiveSpawnPoints(int[] activeSpawnPointsIds)
    {
      Locations.ActiveLocation activeLocation = null;
      // The shared active location is updated only when it shows this mission's location.
      if (Locations.ActiveLocation.Get != null && Locations.ActiveLocation.Get.Location == location)
        activeLocation = Locations.ActiveLocation.Get;
      // Both lists are cleared first, so each call replaces the set; null ids leave them empty.
      nowActiveSpawnPoints.Clear();
      if (activeLocation != null)
        activeLocation.serverSpawnPoints.Clear();

      if (activeSpawnPointsIds != null)
        foreach (int spId in activeSpawnPointsIds)
        {
          Locations.SpawnPoint sp = location.spawnPoints.findId(spId);
          // An unknown id logs every spawn point of the location for diagnosis and is then
          // skipped.
          if(sp == null)
          {
            System.Text.StringBuilder tmpSB = new System.Text.StringBuilder();
            tmpSB.AppendLine("Can't find spawnPoint: " + spId);
            tmpSB.AppendLine("existing spawn points: ");
            foreach(Locations.SpawnPoint oneSp in location.spawnPoints)
              tmpSB.AppendLine("sp id: " + oneSp.Id + " xmlid: "+ oneSp.Xmlid);
            UnityEngine.Debug.LogWarning(tmpSB.ToString());
          }
          if (sp != null)
          {
            nowActiveSpawnPoints.Add(sp);
            if (activeLocation != null)
              activeLocation.serverSpawnPoints.Add(sp);
          }
        }
    }

  }
}
