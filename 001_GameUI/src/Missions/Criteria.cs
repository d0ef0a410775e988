/*
 * Holds mission task conditions, which are parsed from server task data and checked against game
 * events. Each conditions class fills its fields in fromServer, dropping or logging unknown ids.
 * Its verify then combines the shared matches helpers, where an absent or empty condition accepts
 * anything. ToString lists the conditions through Utils.
 */
using ClientConnection;
using System.Collections.Generic;
using System;
using Locations;
using Gender = ClientConnection.EnumTypes.Gender;
using AnimalColor = ClientConnection.EnumTypes.AnimalColor;
using ShootingTarget = ClientConnection.EnumTypes.ShootingTarget;

namespace Missions
{
  public class Conditions
  {
    /// <summary>
    /// A null or empty list means no restriction and accepts any item, even null. Otherwise the
    /// item must be non-null and found by Contains.
    /// </summary>
    static protected bool matches<T>(T item, List<T> list)
    {
      if (list == null || list.Count == 0)
        return true;
      if (item == null)
        return false;
      return list.Contains(item);
    }

    static protected bool matches(uint item, MinMaxUInt? minmax)
    {
      // An absent range accepts any value; a present one defers to MinMaxUInt.contains.
      if (!minmax.HasValue)
        return true;         
      return minmax.Value.contains(item);
    }

    static protected bool matches(float item, MinMaxOptional? minmax)
    {
      if (!minmax.HasValue)
        return true;
      return minmax.Value.containsRequirement(item);
    }

    static protected bool matches(float item, MinMax? minmax)
    {
      if (!minmax.HasValue)
        return true;
      return minmax.Value.contains(item);
    }

    static protected bool matches(Gender gender, Gender? genderCriteria)
    {
      // With no gender condition, either gender passes; otherwise the genders must be equal.
      if (!genderCriteria.HasValue)
        return true;
      return genderCriteria.Value == gender;
    }

  }

  public class AnimalConditions : Conditions
  {
    public List<Animals.Species> species;
    public List<Animals.Animal> animals;
    public MinMaxUInt? stars;
    public List<AnimalColor> colors;
    public Gender? gender; 
    

    public bool verify(Animals.Animal animal)
    {
      // Every condition must hold, and any one left null or empty is skipped, so a fresh instance
      // accepts every animal.
      return matches(animal.Species, species) &&
             matches(animal, animals) &&
             matches(animal.Stars, stars) &&
             matches(animal.Color, colors) &&
             matches(animal.Gender, gender);
    }

    public override string ToString()
    {
      string str = string.Empty;
      str += Utils.listToString("Species", species);
      str += Utils.listToString("Animals", animals);
      str += Utils.optionalToString("Stars", stars);
      str += Utils.listToString("Colors", colors);
      str += Utils.optionalToString("Gender", gender);
      return str;
    }
  }

  public class HuntedAnimalConditions : AnimalConditions
  {
    public MinMax? weight;
    public MinMax? pts;

    public void fromServer(ClientConnection.Task.TaskAnimal t)
    {
      // Each field is set only when the server sent it, so missing fields keep what the instance
      // already held and stay unrestricted on a new one.
      if (t.speciesIds != null)
      {
        species = new List<Animals.Species>();
        foreach (int id in t.speciesIds)
        {
          Animals.Species speciesItem;
          // Unknown ids are logged and dropped. If none are known the list ends empty, which
          // matches treats as no species restriction.
          if (Animals.Species.Dictionary.TryGetValue(id, out speciesItem))
            species.Add(speciesItem);
          else
            Log.Warning("Invalid id for animal species " + id);
        }
      }

      if (t.animalIds != null)
      {
        animals = new List<Animals.Animal>();
        foreach (int id in t.animalIds)
        {
          Animals.Animal animal;
          if (Animals.Animal.Dictionary.TryGetValue(id, out animal))
            animals.Add(animal);
          else
            Log.Warning("Invalid id for animal " + id);
        }
      }

      if (t.stars != null)
        stars = ClientConnection.Extensions.Extensions.ToModel(t.stars);

      if (t.colors != null)
      {
        colors = new List<AnimalColor>();
        // Server color values are cast straight to AnimalColor with no range check.
        foreach (uint ui in t.colors)
          colors.Add((AnimalColor)ui);
      }

      // A negative server gender leaves gender unset, so either gender passes.
      if (t.gender != null && t.gender.Value >= 0)
        gender = (Gender)t.gender.Value;

      if (t.weight != null)
        weight = ClientConnection.Extensions.Extensions.ToModel(t.weight);

      if (t.pts != null)
        pts = ClientConnection.Extensions.Extensions.ToModel(t.pts);
    }

    /// <summary>
    /// Adds the behaviour's live weight and points to the static animal checks.
    /// </summary>
    public bool verify(AnimalBehaviour animal)
    {
      return verify(animal.Animal) &&
             matches(animal.Weight, weight) &&
             matches(animal.Pts, pts);
    }

    public override string ToString()
    {
      string str = base.ToString();
      str += Utils.optionalToString("Weight", weight);
      str += Utils.optionalToString("Pts", pts);
      return str;
    }

  }

  public class HuntData
  {
    public ShootingTarget target;
    public float distance;

    public HuntData()
    {
    }
  }

  public class HuntConditions : Conditions
  {
    public List<ShootingTarget> targets;
    public MinMaxOptional? distance;
    public uint? totalPoints;

    /// <summary>
    /// True when at least one shot matches; an empty list gives false, unlike the matches helpers.
    /// Once the result is true, || skips the remaining entries.
    /// </summary>
    public bool verify(List<HuntData> data)
    {
      bool result = false;
      for (int i = 0; i < data.Count; i++)
        result = result || verify(data[i]);
      return result;
    }

    /// <summary>
    /// A shot counts only if both its target and its distance pass.
    /// </summary>
    public bool verify(HuntData data)
    {
      return matches(data.target, targets) &&
             matches(data.distance, distance);
    }

    public void fromServer(ClientConnection.Task.TaskHunting t)
    {
      if (t.targets != null)
      {
        targets = new List<ShootingTarget>();
        foreach (uint val in t.targets)
        {
          ShootingTarget target = (ShootingTarget)val;
          targets.Add(target);
        }
      }
      if (t.distance != null)
        distance = ClientConnection.Extensions.Extensions.ToModel(t.distance);

      totalPoints = t.totalPoints;
    }


    public override string ToString()
    {
      string str = string.Empty;
      str += Utils.listToString("Targets", targets);
      str += Utils.optionalToString("Distance", distance);
      str += Utils.optionalToString("TotalPoints", totalPoints);
      return str;
    }
  }



  public class LocationConditions : Conditions
  {
    /// <summary>
    /// Starts empty, so when the server sends no ids any location passes.
    /// </summary>
    public List<Locations.Location> locations = new List<Locations.Location>();

    public bool verify(Locations.Location data)
    {
      return matches(data, locations);
    }

    public void fromServer(ClientConnection.Task.TaskGeneral t)
    {
      // Cleared first, so a repeated fromServer replaces the list rather than appending to it.
      locations.Clear();
      if (t.locationIds != null)
        foreach (int id in t.locationIds)
        {
          Locations.Location location;
          if (Locations.Location.Dictionary.TryGetValue(id, out location))
            locations.Add(location);
          else
            Log.Error("TaskGeneral has impossible location: " + id);
        }
    }

    public override string ToString()
    {
      string str = string.Empty;
      str += Utils.listToString("Locations", locations);
      return str;
    }
  }

  // used items/categories
  public class UsedItemData
  {
    public Items.Weapon weapon;
    public Items.Ammo ammo;

    public UsedItemData()
    {

    }

    /// <summary>
    /// Only a weapon equip fills weapon and ammo; any other equip leaves both null.
    /// </summary>
    public UsedItemData(Items.Equipped.Equip equip)

    {
      if (equip is Items.Equipped.EquipWeapon)
      {
        Items.Equipped.EquipWeapon ew = equip as Items.Equipped.EquipWeapon;
        this.weapon = ew.weapon;
        this.ammo = ew.ammo;

      }
    }
  }

  // used items/categories
  public class UsedItemConditions : Conditions
  {
    public List<Items.Category> usedItemCategories;
    public List<Items.Item> usedItems;
    public bool? perkRestrictRegion;
    public string perkColor;
    public string receivedChestColor;

    public bool verify(UsedItemData data)
    {
      // With neither list set, anything passes. Otherwise the weapon or ammo must be listed, or
      // its category must be. A non-null but empty list accepts any present weapon or ammo through
      // matches.
      if (usedItems == null && usedItemCategories == null)
        return true;

      if (usedItems != null)
      {
        if (data.weapon != null && matches(data.weapon, usedItems))
        {
          return true;
        }
        if (data.ammo != null && matches(data.ammo, usedItems))
        {
          return true;

        }
      }
      if (usedItemCategories != null)
      {
        if (data.weapon != null && matches(data.weapon.Category, usedItemCategories))
        {
          return true;

        }
        if (data.ammo != null && matches(data.ammo.Category, usedItemCategories))
        {
          return true;

        }
      }
      // Reached when nothing matched, including when the data has neither a weapon nor ammo.
      return false;
    }

    public void fromServer(ClientConnection.Task.TaskGeneral t)
    {
      if (t.usedItemCategoryIds != null)
      {
        usedItemCategories = new List<Items.Category>();
        foreach (int i in t.usedItemCategoryIds)
        {
          if (Items.Category.Dictionary.ContainsKey(i) == false)
          {
            Log.Warning("task general has impossible item " + i);
            continue;
          }
          usedItemCategories.Add(Items.Category.Dictionary[i]);
        }
      }
      if (t.usedItemIds != null)
      {
        usedItems = new List<Items.Item>();
        foreach (int i in t.usedItemIds)
        {
          // Unlike categories, item ids go through the indexer, so every id must exist in
          // Items.Item.Dictionary or KeyNotFoundException is thrown.
          usedItems.Add(Items.Item.Dictionary[i]);
        }
      }

      // Copied straight from the task, null included.
      perkColor = t.perkColor;
      perkRestrictRegion = t.perkRestrictRegion;
      receivedChestColor = t.receivedChestColor;

    }

    public override string ToString()
    {
      string str = string.Empty;
      str += Utils.listToString("Categories", usedItemCategories);
      str += Utils.listToString("Items", usedItems);
      return str;
    }
  }

  //noticing tasks
  public class NoticeData
  {
    public float avgDistance;

  }

  //noticing tasks
  public class NoticeConditions : Conditions
  {
    public MinMaxOptional? distance;

    public bool verify(NoticeData data)
    {
      // The average distance must fall in the optional range; an absent range accepts any
      // distance.
      return matches(data.avgDistance, distance);
    }

    public void fromServer(ClientConnection.Task.TaskNoticing t)
    {
      // Without a server range, distance stays null and verify accepts any value.
      if (t.distance != null)
        distance = ClientConnection.Extensions.Extensions.ToModel(t.distance);
    }

    public override string ToString()
    {
      string str = string.Empty;
      str += Utils.optionalToString("Distance", distance);
      return str;
    }


  }

}
