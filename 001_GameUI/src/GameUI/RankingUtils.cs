/*
 * Helpers for the ranking screens: they fill filter drop-downs with integer values, convert the
 * chosen values back to ranks, regions and friend flags, and map the time and friends filters to a
 * server ranking type. The value -1 means "all" for the time, region and rank filters, and the
 * converters test for the same sentinel that the initializers write. Month values count back from
 * now, with 0 being the current month.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Locations;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Common = Model.Common;
using Model;
using GameUI;

namespace GameUI
{
public static class RankingUtils
{
	/// <summary>
	/// All-time filter value. Month items use 0 and up, so they never collide with it.
	/// </summary>
	public static int ALL_TIME_RANKING = -1;

	public static int ALL_REGIONS_RANKING = -1;

	/// <summary>
	/// Keeps at most two lines. For example, "  John Ronald Smith " becomes "John\nRonald Smith". A
	/// name without a space keeps its existing newline breaks with empty lines dropped, and an
	/// empty name returns an empty string.
	/// </summary>
	public static string formatPlayerNameForRecord(string name)
	{
		string n = name.TrimStart(' ').TrimEnd(' ');
		string[] nameParts = null;
		int firstSpaceIndex = n.IndexOf(' ');
		// After trimming, a space cannot sit at index 0, so this holds whenever any space remains.
		if (firstSpaceIndex > 0 )
		{
			nameParts = new string[2];
			nameParts[0] = n.Substring(0, firstSpaceIndex);
			nameParts[1] = n.Substring(firstSpaceIndex + 1);
		}
		else
		{
			nameParts = n.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
		}
		return String.Join("\n", nameParts.Take(2).ToArray());
	}

	public static string getNameForMonth(int index)
	{
		if (index == ALL_TIME_RANKING)
		{
			return Common.GetText("ranking.filter.time.all");
		}
		// Goes index months back from now; that month's number (1 to 12) selects the localized
		// month key.
		var date = System.DateTime.Now.AddMonths(-index);
		return Common.GetText("time.month." + date.Month.ToString()) + " " + date.Year;
	}

	public static uint getNumForMonth(int index)
	{
		if (index == ALL_TIME_RANKING)
    {
			Log.Warning("Do not use getNumForMonth with ALL_TIME_RANKING value");
    }
		var date = System.DateTime.Now.AddMonths(-index);
		return (uint)date.Month;
	}

	public static uint getNumForCurrentMonth()
	{
		return getNumForMonth(0);
	}



	/// <summary>
	/// numMonths 3 gives the item values -1, 0, 1, 2.
	/// </summary>
	public static void initializeDropListTime(Gui.ComboBox combo, int numMonths)
	{
		var items = new List<Gui.ComboBox.Item>()
		{
			new Gui.ComboBox.Item( ALL_TIME_RANKING, "ranking.filter.time.all")
		};
		for (int i = 0; i < numMonths; i++)
		{
			items.Add(new Gui.ComboBox.Item(i, getNameForMonth(i)));
		}
		combo.setItems(items);
	}

	public static void initializeDropListRegion(UGUI.UGUI_DropList dropList)
	{
		dropList.addEnum(ALL_REGIONS_RANKING, Common.GetText("ranking.filter.regions.all"));
		// Entries are sorted by each region's order field but take the region Id as their value.
		var ordered = Region.Dictionary.Values.OrderBy(x => x.order);
		foreach (var region in ordered)
		{
			dropList.addEnum(region.Id, region.order.ToString() + ". " + region.Name);
		}
		dropList.show_current_item_in_drop_list = true;
	}

    public static void initializeDropListSpecies(UGUI.UGUI_DropList dropList)
    {
        // The values are not in list order (1, 0, 2), so select items by value.
        dropList.addEnum(1, Common.GetText("ranking.filter.species.common"));
        dropList.addEnum(0, Common.GetText("ranking.filter.species.boss"));
        dropList.addEnum(2, Common.GetText("ranking.filter.species.location"));
        dropList.show_current_item_in_drop_list = true;
    }

    public static void initializeDropListFriends(Gui.ComboBox combo)
    {
        Gui.ComboBox.Item[] items ={
			new Gui.ComboBox.Item(0, "ranking.filter.friends.all"),
			new Gui.ComboBox.Item(1, "ranking.filter.friends.only")
		};
        combo.setItems(items);
    }

    /// <summary>
    /// If the player's rank is missing from the game's rank list, both items carry -1.
    /// </summary>
    public static void initializeDropListRank(Gui.ComboBox combo)
    {
        string rank = PlayerInfo.Get.rank;
        var items = new List<Gui.ComboBox.Item>()
		{
			new Gui.ComboBox.Item(-1, "rank.all.name"),
            new Gui.ComboBox.Item(convertRankToEnum(rank), rank + ".name")
		};
        combo.setItems(items);
    }


    /// <summary>
    /// The filter value is the rank's index in the game's rank list, or -1 when no xmlID matches.
    /// </summary>
    public static int convertRankToEnum(string rank)
	{
        for(int i = 0; i < GameContext.Get.ranks.Count; i++)
        {
            if(rank == GameContext.Get.ranks[i].xmlID)
            {
                return i;
            }
        }

        return -1;
	}

	/// <summary>
	/// Out-of-range values, including the all-ranks -1, give null.
	/// </summary>
	public static string convertEnumToRank(int i)
	{
        if (i >= 0 && i < GameContext.Get.ranks.Count)
        {
            return GameContext.Get.ranks[i].xmlID;
        }
        return null;
    }

    public static bool convertEnumToFriend(int enum_value)
    {
        // True only for 1, the friends-only value set by initializeDropListFriends.
        return enum_value == 1 ? true : false;
    }

	public static int convertRegionToEnum(Region region)
	{
		if (region == null) return ALL_REGIONS_RANKING;
		return region.Id;
	}

	public static Region convertEnumToRegion(int i)
	{
		if (i == ALL_REGIONS_RANKING) return null;
		return Region.Dictionary[i];
	}

    /// <summary>
    /// Both operands are rounded to two decimals before dividing. For example, pts 150 with factors
    /// 1.5 and 1.2 gives 150 / 1.8, returned as "83.33".
    /// </summary>
    public static string calculateWeightedBasePts(float pts, float damageFactor, float distanceFactor)
    {
        var value = System.Math.Round(pts, 2) / System.Math.Round(damageFactor * distanceFactor, 2);
        float points = (float)System.Math.Round(value, 2);
        return points.formatPts("0.00");
    }

	/// <summary>
	/// Any time value other than -1 selects a monthly type.
	/// </summary>
	public static EnumTypes.RankingType calculateAnimalRankingTypeServer(int filterTime, bool filterShowFriends)
	{
		if (filterTime == ALL_TIME_RANKING)
		{
			return filterShowFriends ? EnumTypes.RankingType.AnimalsAllTimeFriendsRanking : EnumTypes.RankingType.AnimalsAllTimeRanking;
		}
		return filterShowFriends ? EnumTypes.RankingType.AnimalsMonthlyFriendsRanking : EnumTypes.RankingType.AnimalsRanking;
	}

    public static EnumTypes.RankingType calculateLocationRankingTypeServer(int filterTime, bool filterShowFriends)
	{
		if (filterTime == ALL_TIME_RANKING)
		{
            return filterShowFriends ? EnumTypes.RankingType.LocationsAllTimeFriendsRanking : EnumTypes.RankingType.LocationsAllTimeRanking;
		}
        return filterShowFriends ? EnumTypes.RankingType.LocationsMonthlyFriendsRanking : EnumTypes.RankingType.LocationsRanking;
	}
}
}
