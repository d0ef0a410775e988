/*
 * Indexes the perk items in the global item dictionary and answers the game's perk questions.
 * These cover upgrade requirements and counts derived from the GameContext upgrade table,
 * localized bonus texts, sort orders for region lists, weapon damage bonuses and the attachment of
 * perks to weapon slots. loadPerks has to run before the instance methods, because they read the
 * two maps it rebuilds. One map holds every perk level by id, and the other keeps one
 * representative perk per type for the region lists. Upgrading rewrites weapon slots locally, then
 * sends the server request. The upgradable count is cached until the next load or upgrade
 * response.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Model;
using Items;
using Locations;
using LHNetwork;
using static Utils;
using Animals;

public class PerksManager
{
    /// <summary>
    /// Holds every perk level, keyed by item id.
    /// </summary>
    Dictionary<int, Perk> id2perk = new Dictionary<int, Perk>();
    /// <summary>
    /// One perk per type: an owned one when any level is owned, otherwise its level-1 perk.
    /// </summary>
    Dictionary<string, Perk> type2perk = new Dictionary<string, Perk>();

    /// <summary>
    /// Total upgrades available across all perks; null means it has to be recomputed.
    /// </summary>
    uint? cachedUpgradablePerksNum;


    public PerksManager()
    {
    }

    /// <summary>
    /// Returns the first table entry whose color name and level both match, or null when the perk's
    /// current level has no upgrade.
    /// </summary>
    static GameContext.PerkUpgrade getPerkUpgrade(EPerkColor color, int currentLevel)
    {
        foreach (var u in GameContext.Get.perkUpgrades)
            if (u.color.Equals(color.ToString()) && currentLevel == u.level)
                return u;

        return null;
    }

    public static GameContext.PerkUpgrade getPerkUpgrade(Perk perk)
    {
        return getPerkUpgrade(perk.getColor(), perk.level);
    }

    public static int upgradeCost(Perk perk)
    {
        var u = getPerkUpgrade(perk);
        return u != null ? u.price : 0;
    }

    public static int? numPerksToUpgrade(Perk perk)
    {
        var u = getPerkUpgrade(perk);
        // Above level 1 one owned copy is added to the requirement, matching the copy that
        // numUpgradesAvailable holds back. Example: requiredPerks 3 at level 2 gives 4. Null means
        // no upgrade from this level.
        return u != null ? u.requiredPerks + (perk.level > 1 ? 1 : 0) : (int?)null;
    }

    public static ItemRef upgradeLicencePoints(Perk perk)
    {
        var u = getPerkUpgrade(perk);
        // No reward when there is no upgrade step or it grants zero points; otherwise the points
        // come as the region licence's point item.
        if (u == null || u.licencePoints == 0)
            return null;

        return new ItemRef(perk.region.licenceState.licence.pointItem, u.licencePoints);
    }

    public static int numPerksToLastUpgrade(Perk perk)
    {
        int num = 0;
        foreach (var u in GameContext.Get.perkUpgrades)
        {
            // Sums requirements of all this color's steps from the current level up. Example:
            // steps at levels 2 and 3 needing 3 and 5, perk at level 2, gives 8.
            if (u.level >= perk.level && u.color.Equals(perk.getColor().ToString()))
                num += u.requiredPerks;
        }

        return num;
    }

    public static int numUpgradesAvailable(Perk perk)
    {
        int req = 0;
        int num = 0;

        // The table is walked in ascending requiredPerks order, not by level, and requirements
        // accumulate across the steps that match.
        var order = from o in GameContext.Get.perkUpgrades orderby o.requiredPerks select o;
        var col = order.ToList<GameContext.PerkUpgrade>();

        foreach (var u in col)
        {
            if (u.level >= perk.level && u.color.Equals(perk.getColor().ToString()))
            {
                req += u.requiredPerks;
                // Example at level 1 with 6 owned and steps needing 2, 3 and 5: 2 and 5 fit, 10
                // does not, so 2 is returned. Above level 1 one owned copy is not counted.
                if (req <= perk.countOwned() - (perk.level == 1 ? 0 : 1))
                    num++;
                else
                    return num;
            }
        }

        return num;
    }


    public List<Perk> all()
    {
        return id2perk.Values.ToList();
    }

    /// Returns either the first owned perk of this type or perk of level 1 if there are no owned perks
    public Perk getCurrentPerk(string type)
    {
        // The first owned perk found is returned at once; otherwise the level-1 perk seen last is
        // kept, and null when the type is unknown.
        Perk result = null;
        foreach (var it in id2perk.Values)
        {
            if (it.type != type)
                continue;

            if (it.countOwned() > 0)
            {
                return it;
            }
            if (it.level == 1)
                result = it;
        }

        return result;
    }

    public void loadPerks()
    {
        cachedUpgradablePerksNum = null;

        // Both maps are replaced rather than cleared, so lists returned earlier by all are not
        // affected.
        id2perk = new Dictionary<int, Perk>();
        type2perk = new Dictionary<string, Perk>();

        var col = Item.Dictionary.Values;
        foreach (var item in col)
        {
            Perk perk = item as Perk;
            if (perk != null)
            {
                // Dictionary.Add throws if two items share an id.
                id2perk.Add(item.Id, perk);
                if (perk.countOwned()>0)
                {
                    // An owned perk always takes the slot, and a later owned perk of the same type
                    // replaces an earlier one; a level-1 perk fills it only while the type is
                    // still absent.
                    type2perk[perk.type] = perk;
                }
                else if (perk.level==1 && !type2perk.ContainsKey(perk.type))
                {
                    type2perk[perk.type] = perk;
                }
            }
        }
    }

    public Perk nextLevel(Perk perk)
    {
        foreach (var e in id2perk.Values)
        {
            // The next level is the perk of the same type whose level is one higher; null marks
            // the top level, which the perkNext texts show as MAX.
            if (e.type == perk.type && e.level == perk.level+1)
                return e;
        }
        return null;
    }

    public string perkName(Perk perk)
    {
        // Inserts the species name in its form for a count of 1 into the localized template.
        string animal01 = Missions.TaskNamesGenerator.WordDictionary.getCountDependedName(perk.representative().Species.Xmlid, 1, false);
        return Common.GetText("perks.name").Replace("{animal}", animal01);
    }

    public string shortPerkDescription(Perk perk)
    {
        // Joins the non-empty parts with " | " in this order: experience, damage, silver, weight.
        // A perk with no bonuses gives an empty string.
        string result = string.Empty;
        string expDesc = perkExpDescription(perk, "perks.short.desc.exp");

        if (expDesc != string.Empty)
        {
            result = expDesc;
        }

        string damageDesc = perkDamageDescription(perk, "perks.short.desc.damage");

        if (damageDesc != string.Empty)
        {
            if (result != string.Empty)
                result += " | ";

            result += damageDesc;
        }

        string silverDesc = perkSilverDescription(perk, "perks.short.desc.silver");

        if (silverDesc != string.Empty)
        {
            if (result != string.Empty)
                result += " | ";

            result += silverDesc;
        }

        string weightDesc = perkWeightDescription(perk, "perks.short.desc.weight");

        if (weightDesc != string.Empty)
        {
            if (result != string.Empty)
                result += " | ";

            result += weightDesc;
        }

        return result;
    }

    public string perkExpDescription(Perk perk, string locId="perks.bonus.desc.exp")
    {
        string result = string.Empty;
        // Empty when the bonus is not positive, so callers can treat an empty string as no bonus.
        if (perk.expPerStar > 0.0f)
        {
            result += Common.GetText(locId).Replace("{count}", perk.expPerStar.ToPercentString());
        }
        return result;
    }

    public string perkNextExpDescription(Perk perk)
    {
        Perk next = nextLevel(perk);
        if (next!=null)
        {
            return "+ " + next.expPerStar.ToPercentString();
        }
        return "MAX";
    }

    public string perkSilverDescription(Perk perk, string locId="perks.bonus.desc.silver")
    {
        string result = string.Empty;
        if (perk.silverPerStar > 0.0f)
        {
            result += Common.GetText(locId).Replace("{count}", perk.silverPerStar.ToPercentString());
        }
        return result;
    }

    public string perkNextSilverDescription(Perk perk)
    {
        Perk next = nextLevel(perk);
        if (next != null)
        {
            return "+ " + next.silverPerStar.ToPercentString();
        }
        return "MAX";
    }

    public string perkDamageDescription(Perk perk, string locId="perks.bonus.desc.damage")
    {
        string result = string.Empty;
        if (perk.damagePerStar > 0.0f)
        {
            result += Common.GetText(locId).Replace("{count}",perk.damagePerStar.ToPercentString());
        }
        return result;
    }

    public string perkNextDagameDescription(Perk perk)
    {
        Perk next = nextLevel(perk);
        if (next != null)
        {
            return "+ " + next.damagePerStar.ToPercentString();
        }
        return "MAX";
    }

    public string perkWeightDescription(Perk perk, string locId="perks.bonus.desc.weight")
    {
        string result = string.Empty;
        if (perk.weightPerStar > 0.0f)
        {
            result += Common.GetText(locId).Replace("{count}", perk.weightPerStar.ToPercentString());
        }
        return result;
    }

    public string perkNextWeightDescription(Perk perk)
    {
        Perk next = nextLevel(perk);
        if (next != null)
        {
            return "+ " + next.weightPerStar.ToPercentString();
        }
        return "MAX";
    }

    public string perkFullDescription(Perk perk)
    {
        string result = string.Empty;

        // Unlike the short form, the order here is damage, experience, silver, weight, and each
        // part after damage is put on its own line.
        if (perk.damagePerStar > 0.0f)
        {
            result += Common.GetText("perks.bonus.desc.damage").Replace("{count}", perk.damagePerStar.ToPercentString());
        }
        if (perk.expPerStar > 0.0f)
        {
            result += "\n" + Common.GetText("perks.bonus.desc.exp").Replace("{count}", perk.expPerStar.ToPercentString());
        }
        if (perk.silverPerStar > 0.0f)
        {
            result += "\n" + Common.GetText("perks.bonus.desc.silver").Replace("{count}", perk.silverPerStar.ToPercentString());
        }
        if (perk.weightPerStar > 0.0f)
        {
            result += "\n" + Common.GetText("perks.bonus.desc.weight").Replace("{count}", perk.weightPerStar.ToPercentString());
        }
        return result;
    }

    public static EPerkColor strToColor(string color)
    {
        foreach (EPerkColor val in Enum.GetValues(typeof(EPerkColor)))
            if (val.ToString() == color)
                return val;

        // Any name that matches no EPerkColor value throws instead of falling back to a default.
        throw new Exception("Wrong color value: " + color);
    }
    
    public float getDamageBonus(Weapon weapon, Animal animal)
    {
        float bonus = 0.0f;
        // The damage bonus adds up over the perks attached to this weapon's slots. Empty slots
        // come back null and are skipped.
        var perks = getAttachedPerks(weapon.region, weapon.Id);
        foreach (var perk in perks)
        {
            if (perk==null || perk.affectedSpecies==null)
                continue;

            foreach (var s in perk.affectedSpecies)
            {
                // The bonus counts once for each entry in affectedSpecies that matches the
                // animal's species.
                if (s.Id == animal.Species.Id)
                {
                    bonus += perk.damagePerStar;
                }
            }
        }

        return bonus;
    }

	#region Perks List
	
	int compareInAllPerks(Perk a, Perk b)
	{
		if (a.Id == b.Id)
			return 0;

        int r1 = a.representative().Species.order;
        int r2 = b.representative().Species.order;

        // Orders by species order first, then by the numeric color value.
        if (r1 == r2)
            return (int)a.getColor() - (int)b.getColor();
        else
            return r1 - r2;
	}
	
	int compareInPerksList(Perk a, Perk b)
	{
		if (a.Id == b.Id)
			return 0;

		// Owned perks come first; within each group the order is the same as in compareInAllPerks.
		if (a.owned && !b.owned)
			return -1;
		if (!a.owned && b.owned)
			return 1;

        int r1 = a.representative().Species.order;
        int r2 = b.representative().Species.order;

        if (r1 == r2)
            return (int)a.getColor() - (int)b.getColor();
        else
            return r1 - r2;
	}

    private List<Perk> getPerksByRegion(Region region)
    {
        List<Perk> perks = new List<Perk>();
        // Built from type2perk, so a region list has one perk per type.
        foreach (var p in type2perk.Values)
        {
            if (p.region.Id == region.Id)
                perks.Add(p);
        }

        return perks;
    }

	public List<Perk> getPerksSortedBySpecies(Region region)
	{
		List<Perk> perks = getPerksByRegion(region);
		perks.Sort(compareInAllPerks);
		
		return perks;
	}

    public List<Perk> getPerksSortedByOwned(Region region)
    {
        List<Perk> perks = getPerksByRegion(region);
        perks.Sort(compareInPerksList);

        return perks;
    }
	
	#endregion
	
	#region Upgrading
	private uint countUpgradable (IEnumerable<Perk> perks)
	{
		uint num = 0;
		
		foreach (var perk in perks)
			num += (uint)numUpgradesAvailable (perk);
		
		return num;
	}
	
	public uint upgradablePerksNum(Region region)
	{
		// Not cached and limited to one perk per type, unlike the overload below, which covers
		// every level in id2perk.
		return countUpgradable(getPerksByRegion(region));
	}

	public uint upgradablePerksNum()
	{
		if (cachedUpgradablePerksNum.HasValue)
			return cachedUpgradablePerksNum.Value;

		cachedUpgradablePerksNum = countUpgradable (id2perk.Values);
		return cachedUpgradablePerksNum.Value;
	}
	
	#endregion
	
	#region API
	
	public Perk getPerk(int id)
	{
		Perk perk = null;
		// Unknown ids leave perk at null.
		id2perk.TryGetValue (id, out perk);
		return perk;
	}

    public List<Perk> getAttachedPerks(Weapon weapon)
    {
        return getAttachedPerks(weapon.region, weapon.Id);
    }

    public List<Perk> getAttachedPerks(Region region, int weaponId)
    {
        int[] ids;
        region.weaponId2PerkIds.TryGetValue(weaponId, out ids);

        // A weapon with no entry gets three empty slots, so callers always receive three entries.
        // Ids not found by getPerk come back null.
        if (ids == null) 
            ids = new int[3];

        return ids.Select(id => getPerk(id)).ToList();
    }

	public void attachToWeapon (int perkId, int weaponId, int slotIdx, ClientConnection.MessageAttachPerk.OnResponse onAttached=null)
	{
		// Negative ids are logged and dropped without contacting the server, so onAttached is
		// never called for them.
		if (perkId<0)
		{
			Log.Error ("Wrong perkId=" + perkId);
			return;
		}
		
		Network.AskQuery (new ClientConnection.MessageAttachPerk (perkId, weaponId, slotIdx, onAttached));
	}
	
	void upgradeAttachedPerk(int perkId)
	{
		var oldPerk = getPerk(perkId);
		var newPerk = nextLevel(oldPerk);
		int newId = newPerk.Id;
		
		// Replace attached perks
		foreach (var w2p in getPerk(perkId).region.weaponId2PerkIds.Values)
		{
			for (int i=0; i<3; i++)
			{
				if (w2p[i]==perkId)
					w2p[i]=newId;
			}
		}
	}
	
	private System.Collections.IEnumerator updateTopBarWithDelay()
	{
		// Waits one second in unscaled time, then dispatches a licence-region change with a null
		// region.
		yield return new WaitUnscaled (1.0f);
		GameContext.Get.localGameEvents.dispatchEvent (new GameEvent_ChangeLicenceRegion (null));
	}
	
	// Perk must be ready for upgrade
	public void upgrade (int perkId, bool useGold, ClientConnection.MessageUpgradePerk.OnResponse callback)
	{
		// We always start on server so it's good move to do it instantly, before server replied
		upgradeAttachedPerk (perkId);
		
		Network.AskQuery (new ClientConnection.MessageUpgradePerk(perkId, useGold, (int id) => 
		{
			// Response order: the hook, the caller's callback, then the count cache is cleared, a
			// region-state refresh is requested and the licence points are announced.
			onPerkUpgraded(id);
			callback(id);
			cachedUpgradablePerksNum = null;
            Network.AskQuery(new ClientConnection.MessageRegionState(getPerk(perkId).region, () =>
            {
                // update TopBar
                StartGame.Get.StartCoroutine(updateTopBarWithDelay());
            }));

            // getPerk(perkId) still returns the pre-upgrade level, so this looks up the reward of
            // the step that was just completed.
            Items.ItemRef forPerk = PerksManager.upgradeLicencePoints(getPerk(perkId));
            if (forPerk != null)
            {
                GameContext.Get.notificationManager.add(forPerk.Item as Items.LicenceItem, forPerk.Amount);
            }

		}));
	}
	
	void onPerkUpgraded(int perkId)
	{
	}
	#endregion
}
