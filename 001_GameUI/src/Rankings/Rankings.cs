/*
 * Supports the rankings screen. RankingTabs keeps a two-way map between tab widgets and filter
 * values, with one tab active. RankingUtils converts filter choices such as month offset, country
 * flag, rank index and region into combo box items, display text and server ranking types.
 * PositionScore copies a server ranking entry into client model objects with a rounded score. The
 * value -1 stands for all time and for all regions in these conversions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClientConnection;
using EntitySystem;
using Gui;
using Items;
using Locations;
using Model;
using UnityEngine;
using Item = Items.Item;
using EnumTypes = ClientConnection.EnumTypes;

namespace Rankings {
  public class RankingTabs {
    // Current Tab
    public Gui.ViewRanking.ETab? activeFilter;

    public Dictionary< Gui.RankingTab, Gui.ViewRanking.ETab > tabToFilter  = new Dictionary< Gui.RankingTab, Gui.ViewRanking.ETab >();
    public Dictionary< Gui.ViewRanking.ETab, Gui.RankingTab > filterToTab = new Dictionary< Gui.ViewRanking.ETab, Gui.RankingTab >();

    public void addTab( Gui.ViewRanking.ETab filter, Gui.RankingTab tab ) {
      // Both maps are written together, so each stays the inverse of the other. A newly added tab
      // starts inactive.
      tabToFilter[ tab ] = filter;
      filterToTab[ filter ] = tab;
      tab.isActive = false;
    }

    public Gui.RankingTab getActiveTab() {
      // Returns the first active tab found in the dictionary, or null when none is active.
      foreach( var entry in tabToFilter ) {
        if( entry.Key.isActive ) {
          return entry.Key;
        }
      }
      return null;
    }

    public Gui.ViewRanking.ETab getActiveETab() {
      // Falls back to MAIN_ANIMALS when no tab is active.
      Gui.ViewRanking.ETab activeTab = Gui.ViewRanking.ETab.MAIN_ANIMALS;
      Gui.RankingTab tab = getActiveTab();
      if( tab != null ) {
        tabToFilter.TryGetValue( tab, out activeTab );
      }
      return activeTab;
    }

    public void activate( Gui.RankingTab tab ) {
      // Deactivates every other tab first, so only one stays active. tabToFilter[tab] throws
      // KeyNotFoundException for a tab never passed to addTab.
      foreach( var entry in tabToFilter ) {
        if( entry.Key != tab ) {
          entry.Key.isActive = false;
        }
      }
      tab.isActive = true;
      activeFilter = tabToFilter[ tab ];
    }

    public void activate( Gui.ViewRanking.ETab filter ) {
      // The indexer throws KeyNotFoundException for a filter never registered with addTab.
      Gui.RankingTab tab = filterToTab[ filter ];
      if( tab == null ) {
        Log.Error( "Missing tab: " + filter );
      }
      activate( tab );
    }
  }

  public static class RankingUtils {
    public static int ALL_TIME_RANKING = -1;
    public static int ALL_REGIONS_RANKING = -1;

    public static string formatPlayerNameForRecord(string name)
    {
      // Only spaces are trimmed; other whitespace stays.
      string playerName = name.TrimStart(' ').TrimEnd(' ');
      string[] arrayPlayerName = null;
      int indexOfSpace = playerName.IndexOf(' ');
      // Splits at the first space into two lines, so "ab cd ef" becomes "ab\ncd ef". A name
      // without spaces is split on existing line breaks instead, with empty parts dropped. At most
      // two parts are kept.
      if( indexOfSpace > 0 )
      {
        arrayPlayerName = new[]{
          playerName.Substring(0,indexOfSpace),
          playerName.Substring(indexOfSpace+1),
        };
      }
      else
      {
        arrayPlayerName = playerName.Split(new[]{"\n"}, StringSplitOptions.RemoveEmptyEntries);
      }
      string nameFinal = string.Join("\n", arrayPlayerName.Take(2).ToArray());
      return nameFinal;
    }

    public static string getNameForMonth(int index) {
      if( index == ALL_TIME_RANKING ) {
        return Model.Common.GetText( "ranking.filter.time.all" );
      }
      // index counts months back from now: 0 is the current month and 1 the previous one, with
      // AddMonths crossing year boundaries.
      var date = DateTime.Now.AddMonths( -index );
      return Model.Common.GetText( "time.month." + date.Month ) + " " + date.Year;
    }

    public static uint getNumForMonth( int index ) {
      if( index == ALL_TIME_RANKING ) {
        return 0;
      }
      var date = DateTime.Now.AddMonths( -index );
      // Month number 1 to 12, or 0 for the all-time entry.
      return (uint) date.Month;
    }

    public static uint getNumForCurrentMonth() {
      return getNumForMonth( 0 );
    }

    public static void initializeDropListTime( ComboBox combo, int numMonths ) {
      // The all-time entry comes first with id -1, then the month offsets 0 to numMonths - 1.
      var dropItems = new List<ComboBox.Item>{ new ComboBox.Item(ALL_TIME_RANKING, "ranking.filter.time.all") };
      for( var i = 0; i < numMonths; i++ )
      {
        dropItems.Add(new ComboBox.Item(i, getNameForMonth(i)));
      }
      combo.setItems( dropItems );
    }

    public static void initializeDropListCountry(ComboBox combo) {
      var dropItems = new[] {
        new ComboBox.Item( 0, "ranking.filter.country.all" ),
        new ComboBox.Item( 1, "ranking.filter.country.only" ),
      };
      combo.setItems( dropItems );
    }

    public static string getCountryValueToString(bool country) {
      return country ? "ranking.filter.country.only" : "ranking.filter.country.all";
    }

    public static void initializeDropListRank( ComboBox combo, string rank ) {
      var dropItems = new List<ComboBox.Item>{
        new ComboBox.Item( -1, "rank.all.name" ),
        new ComboBox.Item( convertRankToEnum( rank ), rank + ".name" ),
      };
      combo.setItems( dropItems );
    }

    public static void initializeDropListWithAllRanks( ComboBox combo ) {
      var dropItems = new List<ComboBox.Item>{
        new ComboBox.Item( -1, "rank.all.name" ),
      };
      foreach( var rank in GameContext.Get.ranks ) {
        dropItems.Add( new ComboBox.Item( convertRankToEnum( rank.xmlID ), rank.xmlID + ".name" ) );
      }
      combo.setItems( dropItems );
    }

    public static int convertRankToEnum(string rank) {
      // Position of the rank in GameContext.Get.ranks, or -1 when no xmlID matches.
      for( var i = 0; i < GameContext.Get.ranks.Count; i++ ) {
        if( rank == GameContext.Get.ranks[ i ].xmlID ) {
          return i;
        }
      }
      return -1;
    }

    public static string convertEnumToRank(int i) {
      // Inverse of convertRankToEnum; returns null for an index outside the list.
      if( (i >= 0) && (i < GameContext.Get.ranks.Count) ) {
        return GameContext.Get.ranks[ i ].xmlID;
      }
      return null;
    }

    public static bool convertEnumToCountry(int enum_value) {
      return enum_value == 1 ? true : false;
    }

    public static int convertCountryToEnum( bool country ) {
      return country ? 1 : 0;
    }

    public static int convertRegionToEnum(Region region) {
      return (region == null) ? ALL_REGIONS_RANKING : region.Id;
    }

    public static Region convertEnumToRegion(int i) {
      if (i == ALL_REGIONS_RANKING) {
        return null;
      }
      // Region.Dictionary throws KeyNotFoundException for an id it does not hold.
      return Region.Dictionary[i];
    }

    public static String calculateWeightedBasePts(float pts, float damageFactor, float distanceFactor)
    {
      // Both inputs are rounded to 2 decimals before dividing, and the quotient is rounded again.
      // pts 150 with damage 1.5 and distance 2 gives 150 / 3 = 50, shown with the "0.00" pattern.
      var weightedBasePts = Math.Round(pts, 2) / Math.Round((damageFactor * distanceFactor), 2);
      float valuePts = (float) Math.Round(weightedBasePts, 2);
      return valuePts.formatPts("0.00");
    }

    public static ClientConnection.EnumTypes.RankingType calculateEloRankingTypeServer(int filterTime, bool filterShowFriends)
    {
      // Both filters are ignored; the all-time ELO type is always returned.
      return ClientConnection.EnumTypes.RankingType.ELO_ALLTIME;
    }

    public static ClientConnection.EnumTypes.RankingType calculateAnimalRankingTypeServer(int filterTime, bool filterCountry) {
      // Two filters give four outcomes: all time or month, each national or not.
      if( filterTime == ALL_TIME_RANKING )
      {
        return filterCountry ? EnumTypes.RankingType.ANIMAL_ALLTIME_NATIONAL : EnumTypes.RankingType.ANIMAL_ALLTIME;
      }
      return filterCountry ? EnumTypes.RankingType.ANIMAL_MONTH_NATIONAL: EnumTypes.RankingType.ANIMAL_MONTH;
    }

    public static ClientConnection.EnumTypes.RankingType calculateLocationRankingTypeServer(int filterTime, bool filterCountry)
    {
      if( filterTime == ALL_TIME_RANKING )
      {
        return filterCountry ? EnumTypes.RankingType.LOCATION_ALLTIME_NATIONAL : EnumTypes.RankingType.LOCATION_ALLTIME;
      }
      return filterCountry ? EnumTypes.RankingType.LOCATION_MONTH_NATIONAL : EnumTypes.RankingType.LOCATION_MONTH;
    }
  }

  public class PositionScore {
    public const int SCORE_PRECISION = 2;

    protected float score;
    public Model.Profile profile;
    public uint position;
    public HuntingInfo.HuntedAnimalInfo hunted;
    public HuntingInfo.LocationScore locationScore;
    public Weapon favoriteWeapon;

    public float ScoreValue {
      // Math.Round without a mode rounds midpoints to even.
      get { return (float) Math.Round(score, SCORE_PRECISION); }
    }

    public String DisplayValue {
      get { return ScoreValue.formatPts("0.00"); }
    }

    public String getFormattedValue(String phrase) {
      return phrase.Replace("{points}", ScoreValue.formatPts("0.00"));
    }

    public PositionScore fromServer(ClientConnection.PositionScore input)
    {
      // Fills this instance and returns it, so the call can be chained. Missing hunted or location
      // data stays null, and favWeaponId 0 means no favourite weapon.
      score       = input.score;
      profile     = Model.Profile.fromServer(input.profile);
      position    = input.position;
      hunted      = input.hunted == null ? null : HuntingInfo.HuntedAnimalInfo.fromBackend(input.hunted);
      locationScore = input.location == null ? null : HuntingInfo.LocationScore.fromBackend(input.location);
      favoriteWeapon = input.favWeaponId == 0 ? null : (Weapon)Item.Dictionary[input.favWeaponId];

      return this;
    }
  }
}
