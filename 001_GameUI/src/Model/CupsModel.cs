/*
 * Builds a client-side catalogue of trophy cups, grouped by year, from the server's year, cup,
 * badge and material records. The catalogue is filled through importFromServer, which replaces
 * everything held before. An owned cup is resolved by turning its activeSince timestamp into a
 * calendar year, finding that year's group, and then matching the cup type inside it. Each nested
 * type has its own fromServer method that copies plain fields and converts server arrays into
 * lists or dictionaries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ClientConnection;
using PlayerProfile;
using Gifts;
using BasicTypes;
using EnumTypes = ClientConnection.EnumTypes;

namespace Model
{
public class CupsModel
{
    /// <summary>
    /// Describes the look of one cup type: the bundle and prefab to load, plus lists of
    /// per-dependency badges and materials.
    /// </summary>
    public class CupDefinition
    {
        public class CupBadge
        {
            public class BadgeTextures
            {
                public string diffuse;
                public string normal;
            }

            public EnumTypes.ECupDependencyType type;
            public string mesh;
            /// <summary>
            /// Keyed by the server's symbol key, so Dictionary.Add throws if one badge carries the
            /// same key twice.
            /// </summary>
            public Dictionary<string, BadgeTextures> symbolToTextures = new Dictionary<string, BadgeTextures>();
            
            public static CupBadge fromServer(global::ClientConnection.CupBadge serverBadge)
            {
                var result = new CupBadge();
                // The server's numeric type is cast straight to the client enum, so both sides
                // must number the values the same way.
                result.type = (EnumTypes.ECupDependencyType)serverBadge.type;
                result.mesh = serverBadge.mesh;

                for (int i = 0; i < serverBadge.symbols.Length; ++i)
                {
                    result.symbolToTextures.Add(serverBadge.symbols[i].key,
                                                new BadgeTextures
                                                {
                                                    diffuse = serverBadge.symbols[i].diffuse,
                                                    normal = serverBadge.symbols[i].normal
                                                });
                }

                return result;
            }
        }

        public class CupMaterials
        {
            public EnumTypes.ECupDependencyType type;
            public string mesh;
            public Dictionary<string, string> symbolToMaterialPaths = new Dictionary<string, string>();

            /// <summary>
            /// Maps each server symbol key to one material path; a repeated key throws for the same
            /// reason as the badge textures.
            /// </summary>
            public static CupMaterials fromServer(global::ClientConnection.CupMaterials serverMaterials)
            {
                var result = new CupMaterials();
                result.type = (EnumTypes.ECupDependencyType)serverMaterials.type;
                result.mesh = serverMaterials.mesh;

                for (int i = 0; i < serverMaterials.symbols.Length; ++i)
                {
                    result.symbolToMaterialPaths.Add(serverMaterials.symbols[i].key, serverMaterials.symbols[i].material);
                }

                return result;
            }
        }

        public EnumTypes.ECupType type;
        public string assetBundle;
        public string prefab;
        public List<CupMaterials> materials = new List<CupMaterials>();
        public List<CupBadge> badges = new List<CupBadge>();
        
        /// <summary>
        /// Badges are converted before materials, and each list keeps the server's order.
        /// </summary>
        public static CupDefinition fromServer(global::ClientConnection.CupDefinition serverCup)
        {
            var newCupDef = new CupDefinition();
            newCupDef.assetBundle = serverCup.assetBundle;
            newCupDef.prefab = serverCup.prefab;
            newCupDef.type = (EnumTypes.ECupType)serverCup.type;
            for (int j = 0; j < serverCup.badges.Length; ++j)
            {
                newCupDef.badges.Add(CupBadge.fromServer(serverCup.badges[j]));
            }
            
            for (int j = 0; j < serverCup.materials.Length; ++j)
            {
                newCupDef.materials.Add(CupMaterials.fromServer(serverCup.materials[j]));
            }
            
            return newCupDef;
        }
    }
    
    public class YearCups
    {
        public int year;
        public string scenePrefab;
        public string sceneBundle;
        public List<CupDefinition> cups = new List<CupDefinition>();
        
        /// <summary>
        /// The scene bundle and prefab are copied from the server fields named sceneAssetBundle and
        /// scenePrefab.
        /// </summary>
        public static YearCups fromServer(ClientConnection.YearCups serverYearCups)
        {
            var yearCups = new YearCups();
            yearCups.year = serverYearCups.year;
            yearCups.sceneBundle = serverYearCups.sceneAssetBundle;
            yearCups.scenePrefab = serverYearCups.scenePrefab;
            for (int i = 0; i < serverYearCups.cups.Length; ++i)
            {
                yearCups.cups.Add(CupDefinition.fromServer(serverYearCups.cups[i]));
            }
            
            return yearCups;
        }
        
        /// <summary>
        /// Matches on cup type alone, so the first cup of that type in server order wins, and null
        /// is returned when the year holds none.
        /// </summary>
        public CupDefinition findCup(PlayerProfile.ClientSideOwnedCup ownedCup)
        {
            for (int i = 0; i < cups.Count; ++i)
            {
                if (cups[i].type == ownedCup.type)
                {
                    return cups[i];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Filled only by importFromServer and searched in list order.
    /// </summary>
    public List<YearCups> years = new List<YearCups>();

    /// <summary>
    /// A linear search that returns the first group with that year, or null when the year was never
    /// imported.
    /// </summary>
    public YearCups findYear(int year)
    {
        for (int i = 0; i < years.Count; ++i)
        {
            if (years[i].year == year)
            {
                return years[i];
            }
        }
        return null;
    }
    
    public CupDefinition findCup(PlayerProfile.ClientSideOwnedCup ownedCup)
    {
        // Only the Year of the converted activeSince is used, so a cup is looked up under the
        // calendar year in which it became active.
        var year = BasicTypes.TimeStamp.getDateTime(ownedCup.activeSince);
        var yearCups = findYear(year.Year);
        if (yearCups != null)
        {
            var cup = yearCups.findCup(ownedCup);
            if (cup == null)
            {
                // This logs the error and still returns null, so callers must handle a missing
                // definition.
                Log.Error("cup is of undefined type: " + ownedCup.type + " defined cups number: " + yearCups.cups.Count);
            }
            return cup;
        }
        else
        {
            Log.Error("cup is from undefined year: " + year.Year);
            return null;
        }
    }
    
    /// <summary>
    /// The list is cleared first, so a null server array leaves an empty catalogue rather than the
    /// previous one.
    /// </summary>
    public void importFromServer(global::ClientConnection.YearCups[] serverYears)
    {
        years.Clear();
        if (serverYears != null)
        {
            for (int i = 0; i < serverYears.Length; ++i)
            {
                years.Add(YearCups.fromServer(serverYears[i]));
            }
        }
    }
}
}
