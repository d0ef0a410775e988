/*
 * Loads the game's static model and turns it into the client's in-memory lookup tables. loadModel
 * checks a cache file in Application.persistentDataPath against the requested timestamp and
 * version. On a match it deserializes the cached bytes right away; otherwise it asks the server
 * and, in modelReceived, saves the reply to the cache before deserializing it. deserializeModel
 * decompresses the bytes with QuickLZ when compression is enabled, applies the server settings,
 * runs parseModel and then calls the stored callback. parseModel fills static dictionaries and
 * GameContext managers in a fixed order, because later steps look up species, items, regions and
 * missions by id from earlier steps.
 */
using System;
using System.IO;
using System.Linq;
using ClientConnection;
using ClientConnection.Extensions;
using Items;
using UnityEngine;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;
using EnumTypes = ClientConnection.EnumTypes;

namespace Model
{
    public class ModelLoader
    {
        /// <summary>
        /// Starts with a slash because it is joined to Application.persistentDataPath by plain
        /// string concatenation rather than by Path.Combine.
        /// </summary>
        private const string FILE_NAME = "/WildHuntModel.dat";

        // Singleton
        private static ModelLoader m_instance;
        /// <summary>
        /// The instance is created on first access and reused afterwards, so the callback and query
        /// fields below persist between a loadModel call and the network reply it triggers.
        /// </summary>
        public static ModelLoader Get
        {
            get
            {
                if (m_instance == null) m_instance = new ModelLoader();
                return m_instance;
            }
        }

        // Callbacks
        private Action<ClientConnection.ModelResponse> m_callbackOnSuccess;

        // Query
        private uint m_timestamp;
        /// <summary>
        /// m_timestamp and m_version keep the values passed to the last loadModel call.
        /// modelReceived stamps the cache file with them, and parseExtEvents passes m_timestamp on,
        /// so both are read after the asynchronous reply arrives.
        /// </summary>
        private uint m_version;

        /// <summary>
        /// In-memory form of the cache file. saveFile writes it as a 4-byte timestamp, a 4-byte
        /// version, a 4-byte length and then the raw bytes, in BinaryWriter's little-endian layout.
        /// </summary>
        [Serializable]
        public class ModelFile
        {
            public uint timestamp;
            public uint version;
            /// <summary>
            /// Holds the reply bytes exactly as received, so they are still compressed when
            /// compression was requested; deserializeModel does the decompression.
            /// </summary>
            public byte[] data;
        }

        /// <summary>
        /// On a cache hit the model is parsed and the callback runs synchronously, before this
        /// method returns. On a miss the callback runs later, from modelReceived, when the HTTP
        /// reply arrives.
        /// </summary>
        public void loadModel(Action<ClientConnection.ModelResponse> callbackOnSuccess, uint timestamp, uint version)
        {
            m_callbackOnSuccess = callbackOnSuccess;
            m_timestamp = timestamp;
            m_version = version;

            ModelFile mf = null;

            // The && short-circuits, so mf is only dereferenced after loadFile has returned true,
            // which is the only case where it is non-null. Both timestamp and version must match;
            // a cache with the same timestamp but a different version still goes to the server.
            if(loadFile(out mf) && (mf.timestamp == m_timestamp && mf.version == m_version))
            {
                deserializeModel(mf.data);
            }
            else
            {
                // The compression flag sent with the request is the same GameContext flag that
                // deserializeModel reads to decide whether to run QuickLZ on the reply.
                LHNetwork.HttpMessenger.Get.askQuery(new LHNetwork.MessageModelRequest(modelReceived, m_timestamp, m_version, GameContext.Get.useModelCompression));
            }
        }

        /// <summary>
        /// File.Create truncates any earlier cache file. Every exception is caught and only logged,
        /// so a failed write never stops modelReceived from going on to deserialize the model.
        /// </summary>
        private void saveFile(ModelFile mf)
        {
            try
            {
                using (FileStream file = File.Create(Application.persistentDataPath + FILE_NAME))
                using (BinaryWriter writer = new BinaryWriter(file))
                {
                    writer.Write(mf.timestamp);
                    writer.Write(mf.version);
                    if (mf.data != null)
                    {
                        writer.Write(mf.data.Length);
                        writer.Write(mf.data);
                    }
                    else
                    {
                        // A length of -1 with no bytes after it marks null data; loadFile turns
                        // any negative length back into null.
                        writer.Write(-1);
                    }
                }
            }
            catch(Exception e)
            {
                Debug.LogWarning("Saving ModelFile failed");
            }
        }

        /// <summary>
        /// Returns true only when the file exists and its whole header parses. Any read error, a
        /// file too short for the header, or a stored length that does not fit is caught below and
        /// reported as false with mf null.
        /// </summary>
        private bool loadFile(out ModelFile mf)
        {
            try
            {
                if(File.Exists(Application.persistentDataPath + FILE_NAME))
                {
                    using (FileStream file = File.Open(Application.persistentDataPath + FILE_NAME, FileMode.Open))
                    using (BinaryReader reader = new BinaryReader(file))
                    {
                        mf = new ModelFile();
                        mf.timestamp = reader.ReadUInt32();
                        mf.version = reader.ReadUInt32();
                        int length = reader.ReadInt32();
                        // Rejects a length larger than the bytes left after the 12-byte header.
                        // For example, a 20-byte file has 8 bytes left at position 12, so a stored
                        // length of 10 throws here and the caller falls back to the server.
                        if (length > file.Length - file.Position)
                            throw new InvalidDataException();
                        // A negative stored length gives null data, mirroring the -1 marker
                        // written by saveFile.
                        mf.data = length >= 0 ? reader.ReadBytes(length) : null;
                    }
                    Debug.Log("Model file exists!");
                    return true;
                }
                else
                {
                    mf = null;
                    Debug.Log("Model file doesn't exist!");
                    return false;
                }
            }
            catch(Exception e)
            {
                // Any failure leaves mf null and returns false, so loadModel treats a damaged
                // cache the same as a missing one.
                Debug.LogWarning("Loading ModelFile failed");
                mf = null;
                return false;
            }
        }

        /// <summary>
        /// Callback for the model request. It stamps the cache entry with the timestamp and version
        /// that were requested, not values read from the reply, then parses the same bytes it just
        /// saved.
        /// </summary>
        private void modelReceived(byte[] data)
        {
            ModelFile mf = new ModelFile();
            mf.data = data;
            mf.timestamp = m_timestamp;
            mf.version = m_version;

            saveFile(mf);

            deserializeModel(data);
        }

        /// <summary>
        /// Settings from the reply are applied to ModelSettings before parseModel runs, and
        /// parseModel later calls ModelSettings.get.initializeAll. The callback receives the
        /// deserialized message only after all parsing has finished.
        /// </summary>
        private void deserializeModel(byte[] data)
        {
            Debug.Log("Deserializing model");

            ClientConnection.ModelResponse msg;
            if(GameContext.Get.useModelCompression)
            {
                byte[] unzipped = QuickLZ.decompress(data);

                msg = Serialization.Deserialize<ModelResponse>(unzipped);
            }
            else
            {
            	msg = Serialization.Deserialize<ModelResponse>(data);
            }

            var ms = ModelSettings.get;
            ms.fromServer(msg.settings);

            parseModel(msg);

            // loadModel may be given a null callback; the model is still parsed and installed.
            if(m_callbackOnSuccess != null)
            {
                Debug.Log("calling cb");
                m_callbackOnSuccess(msg);
            }
        }

        /// <summary>
        /// The call order matters. Species and animals come first because item parsing and region
        /// spawn points look them up by id. connectItemsToRegions needs both the items and the
        /// regions. calculateRegionsWeapons reads the weapon regions that connectItemsToRegions
        /// sets. calculateMissions runs before calculateLocationsMissions, which reads
        /// Missions.Mission.Dictionary.
        /// </summary>
        public void parseModel(ClientConnection.ModelResponse msg)
        {
            parseSpeciesAndAnimals(msg);
            parsePerkUpgrades(msg.perkUpgrades); // po parseSpecies
            calculateItems(msg);
            parseRegions(msg);
            connectItemsToRegions(msg);
            connectItemsToLocations(msg);
            connectAmmoToWeapons(msg);
            calculateMissions (msg);
            calculateRegionsWeapons();
            calculateLocationsRequirements(msg);
            calculateLocationsMissions(msg);

            // The bundle table is rebuilt from scratch on each parse. Entries are keyed by file
            // name with the bundle suffix removed, so two checksums whose names match after
            // removal leave only the later one.
            BundleInfo.allInfos.Clear();

            if (msg.cksums != null) {
                foreach (var bundle in msg.cksums)
                {
                    BundleInfo.allInfos[bundle.filename.BundleSuffixRemove()] = new BundleInfo ()
                    {
                        version = bundle.version,
                        size    = bundle.size
                    };
                }
            }

            ModelSettings.get.initializeAll();

            // Runs only after items, regions and settings have all been installed above.
            Items.Weapon.InitializeRanges();

            parseRanks(msg.ranks);

            parseDailyQuest(msg);

            parseAchievements(msg);

            // Cups and tutorials are handed straight to their GameContext objects, which do their
            // own import.
            var cups = GameContext.Get.cups;
            cups.importFromServer(msg.cups);

            var tutorials = GameContext.Get.tutorials;
            tutorials.importTutorialsFromServer(msg.tutorials);

            parseSubs(msg);

            parseExtEvents(msg);

            parseLicences(msg);

            parseAdRewards(msg);

            parseOfferpacks(msg);
        }

        private void parseOfferpacks(ClientConnection.ModelResponse msg)
        {
            GameContext.Get.offerpacksManager.parseModel(msg.offerpacks);
        }

        /// <summary>
        /// When the reply has no adRewards, the ad network is not updated and keeps whatever model
        /// it already had.
        /// </summary>
        private void parseAdRewards(ClientConnection.ModelResponse msg)
        {
            if (msg.adRewards != null) {
                GameContext.Get.adNetwork.updateModel (msg.adRewards);
            }
        }

        /// <summary>
        /// The species table is cleared and rebuilt first; each species is filled from its common
        /// section and then its bundle section and is keyed by Id, so a repeated Id keeps the last
        /// one. Each animal's species is looked up with the dictionary indexer, which throws
        /// KeyNotFoundException for an unknown idSpecies.
        /// </summary>
        void parseSpeciesAndAnimals(ModelResponse msg)
        {
            Animals.Species.Dictionary.Clear();
            if (msg.species != null) {
                
                foreach (var s in msg.species)
                {
                    var specie = new Animals.Species()
                    {
                        order           = s.order,
                        shareIcon       = s.shareIcon,
                        medalBronze     = s.medalBronze,
                        medalSilver     = s.medalSilver,
                        medalGold       = s.medalGold
                    };
                    specie.FromServer(s.common);
                    specie.FromServer(s.bundle);
                    Animals.Species.Dictionary[specie.Id] = specie;
                }
            
            } else {
                Log.Warning ("No animal species defined, probably model.xml not uploaded");
            }

            Animals.Animal.Dictionary.Clear();
            foreach (var a in msg.animals)
            {
                Animals.Animal animal = new Animals.Animal()
                {
                    Stars           = a.animal.stars,
                    Color           = (EnumTypes.AnimalColor)a.animal.color,
                    isBoss          = a.animal.boss.HasValue ? a.animal.boss.Value : false,
                    Gender          = (EnumTypes.Gender)a.animal.gender,
                    Species         = Animals.Species.Dictionary[a.animal.idSpecies]
                };
                // Registers the animal in its species' list so the species can list its own
                // animals.
                animal.Species.all.Add(animal);
                animal.FromServer(a.common);
                animal.FromServer(a.bundle);

                Animals.Animal.Dictionary[animal.Id] = animal;
                // antlersLevel is set only when the cervidae section has an antlers bundle whose
                // model name is non-empty; otherwise the animal keeps its default level.
                if (a.cervidae != null && a.cervidae.antlersBundle != null && a.cervidae.antlersBundle.model != string.Empty) {
                    animal.antlersLevel = a.cervidae.antlers;
                }
            }   
        }

        /// <summary>
        /// The rank list is rebuilt and then sorted ascending by maxLevel, so ranks that arrive as
        /// 30, 10, 20 end up as 10, 20, 30. List.Sort is not stable, so ranks with equal maxLevel
        /// can come out in any order.
        /// </summary>
        void parseRanks(ClientConnection.ModelResponse.Rank[] ranks)
        {
            GameContext.Get.ranks.Clear();
            for (int i = 0; i < ranks.Length; i++) {
                GameContext.Get.ranks.Add (
                    new GameContext.Rank() 
                    {
                        xmlID = ranks[i].xmlId,
                        maxLevel = ranks[i].maxLevel
                    });
            }

            GameContext.Get.ranks.Sort((x, y) => x.maxLevel.CompareTo(y.maxLevel));
        }

        /// <summary>
        /// The list is always cleared. A null array leaves it empty rather than keeping the
        /// previous upgrades.
        /// </summary>
        void parsePerkUpgrades(ClientConnection.ModelResponse.PerkUpgrade[] perkUpgrades)
        {
            var gc = GameContext.Get;

            gc.perkUpgrades.Clear();
            if (perkUpgrades != null) {  // for compatibility with old servers
                for (int i = 0; i < perkUpgrades.Length; i++) {
                    var pu = perkUpgrades[i];
                    gc.perkUpgrades.Add (
                        new GameContext.PerkUpgrade() {
                            color = pu.color,
                            level = pu.level,
                            price = pu.price,
                            requiredPerks = pu.requiredPerks,
                            licencePoints = pu.licencePoints
                        });
                }
            }
        }

        /// <summary>
        /// Picks the item subclass from the first non-null section in this order: weapon, ammo,
        /// weaponPart, upgrade, equipmentBuff, freeHuntBuff, perk, chest, silverPack, licence, and
        /// otherwise a plain Item. An item carrying both a weapon and an ammo section therefore
        /// becomes a Weapon. The fields shared by all kinds are filled at the end.
        /// </summary>
        Items.Item parseItemToModel(ClientConnection.Item item)
        {
            Items.Item model = null;
            if (item.weapon != null)
            {
                Weapon wm;
                // A bow section only selects the Bow subclass; every other weapon field below is
                // filled the same way for both.
                if (item.weapon.bow != null)
                {
                    wm = new Bow();
                }
                else
                {
                    wm = new Weapon();
                }
                // Stars default to 1 when the server omits them.
                wm.stars = item.weapon.stars.HasValue ? item.weapon.stars.Value : 1;
                wm.bulletTimeSound.pitchChangeTime = item.weapon.bulletTimeSoundPitchChangeTime;
                wm.bulletTimeSound.pitchScale = item.weapon.bulletTimeSoundPitchScale;
                foreach (ClientConnection.Item.WeaponItem.Damage d in item.weapon.damages)
                {
                    // Each server damage entry becomes one entry keyed by its target, with the int
                    // field cast to ShootingTarget.
                    wm.damages.Add((EnumTypes.ShootingTarget)d.target, d.value.ToModel());
                }
                wm.Loudness = item.weapon.loudness;
                wm.AmmoCapacity = item.weapon.ammoCapacity;
                wm.ShotShakeTime = item.weapon.shotShakeTime;
                wm.ShotShakeBackFactor = item.weapon.shotShakeBackFactor;
                wm.ShotShakeHeight = item.weapon.shotShakeHeight;
                // r1 and r2 become the minimum and maximum range, and r2factor is kept separately
                // as rangeMaxFactor.
                wm.rangeInfo.range.Min = item.weapon.range.r1;
                wm.rangeInfo.range.Max = item.weapon.range.r2;
                wm.rangeInfo.rangeMaxFactor = item.weapon.range.r2factor;
                wm.spreadAngle = item.weapon.spreadAngle;
                wm.aimingInfo = item.weapon.aiming.ToModel();
                wm.aimingShakeInfo.speed = item.weapon.aimingShakeSpeed;
                wm.aimingShakeInfo.deviation = item.weapon.aimingShakeMax;
                wm.ReloadTimeExtra = item.weapon.reloadTimeExtra;
                // A sniper section gives the weapon a built-in scope with Id -1 and an xmlid
                // derived from the weapon's, so a weapon "rifle01" gets "rifle01.defaultscope".
                if (item.weapon.sniper != null)
                {
                    wm.sniper = new Items.Scope();
                    wm.sniper.Id = -1;
                    wm.sniper.Xmlid = item.common.xmlid + ".defaultscope";
                }
                // Without fields of view the list is reset to the single value 60. Otherwise the
                // server values are appended and sorted ascending, so 40, 20, 30 becomes 20, 30,
                // 40.
                if (item.weapon.aimingFieldsOfView == null)
                {
                    Log.Warning("No aimingFieldsOfView defined for weapon " + item.common.xmlid + ", using default 60");
                    wm.aimingFieldsOfView.Clear();
                    wm.aimingFieldsOfView.Add(60);
                }
                else
                {
                    foreach (float fov in item.weapon.aimingFieldsOfView)
                    {
                        wm.aimingFieldsOfView.Add(fov);
                    }
                    wm.aimingFieldsOfView.Sort();
                }
                // The region is set later by connectItemsToRegions, once regions have been parsed.
                wm.region = null;
                // AllowedSpecies stays unset when the server sends no ids. Each id must already be
                // in Species.Dictionary, which is why species are parsed before items.
                if (item.weapon.allowedSpeciesIds != null)
                {
                    wm.AllowedSpecies = new System.Collections.Generic.List<Animals.Species>();
                    foreach (int speciesId in item.weapon.allowedSpeciesIds)
                    {
                        wm.AllowedSpecies.Add(Animals.Species.Dictionary[speciesId]);
                    }
                }

                wm.buttonStyle = item.weapon.buttonStyle;
                model = wm;
            }
            else if (item.ammo != null)
            {
                Ammo am = new Ammo();
                am.shots = item.ammo.shots;
                // Shots below 1 are raised to 1, so 0 or -2 both become 1.
                if (am.shots < 1)
                {
                    Log.Warning("Ammo.shots < 1, fixing to 1, for " + item.common.xmlid);
                    am.shots = 1;
                }
                if (item.ammo.damageMods != null)
                {
                    foreach (var mod in item.ammo.damageMods)
                    {
                        // Multipliers are keyed by target, so a later modifier for the same target
                        // replaces an earlier one.
                        am.damageMod[(EnumTypes.ShootingTarget)mod.field] = mod.baseMod.multiplier;
                    }
                }
                if (item.ammo.requirements != null) {
                    am.requirements = item.ammo.requirements.ToModel();
                }

                model = am;
            }
            else if (item.weaponPart != null)
            {
                model = new WeaponPart()
                {
                    type = item.weaponPart.type,
                    background = item.weaponPart.background,
                    icon = item.weaponPart.icon
                };
            }
            else if (item.upgrade != null)
            {
                Upgrade upgrade;
                // Inside an upgrade, a scope section makes it a Scope. Scopes skip the bullet-time
                // sound settings, and both branches map licencePoint to an ItemRef or to null.
                if (item.scope != null)
                {
                    var s = new Items.Scope();
                    upgrade = s;
                    upgrade.points = item.upgrade.licencePoint != null
                        ? Items.ItemRef.fromServer(item.upgrade.licencePoint)
                        : null;
                }
                else
                {
                    upgrade = new Upgrade();
                    upgrade.bulletTimeSound.pitchChangeTime = item.upgrade.bulletTimeSoundPitchChangeTime;
                    upgrade.bulletTimeSound.pitchScale = item.upgrade.bulletTimeSoundPitchScale;
                    upgrade.points = item.upgrade.licencePoint != null
                        ? Items.ItemRef.fromServer(item.upgrade.licencePoint)
                        : null;
                }
                // Level and modifiers apply to scopes and plain upgrades alike.
                upgrade.level = item.upgrade.lvl;
                upgrade.modifiers = item.upgrade.mods.ToModel();

                model = upgrade;
            }
            else if (item.equipmentBuff != null)
            {
                model = new EquipmentBuff
                    {
                        type = (EnumTypes.EquipmentBuffType) item.equipmentBuff.type,
                        duration = item.equipmentBuff.duration
                    };
            }
            else if (item.freeHuntBuff != null)
            {
                // affectedSpecies stays unset when the server lists no species ids.
                var fhb = new FreeHuntBuff
                    {
                    };
                if (item.freeHuntBuff.affectedSpeciesIds != null)
                {
                    fhb.affectedSpecies = new System.Collections.Generic.List<Animals.Species>();
                    foreach (int speciesId in item.freeHuntBuff.affectedSpeciesIds)
                    {
                        fhb.affectedSpecies.Add(Animals.Species.Dictionary[speciesId]);
                    }
                }
                model = fhb;
            }
            else if (item.perk != null)
            {
                // A missing licencePoint gives null points, and a missing weightPerStar gives 0.
                // Each affected species id must already exist in Species.Dictionary.
                var points = item.perk.licencePoint != null
                    ? Items.ItemRef.fromServer(item.perk.licencePoint)
                    : null;

                var p = new Perk
                    {
                        level = item.perk.level,
                        type = item.perk.type,
                        silverPerStar = item.perk.silverPerStar,
                        expPerStar = item.perk.expPerStar,
                        damagePerStar = item.perk.damagePerStar,
                        weightPerStar = item.perk.weightPerStar.HasValue ? item.perk.weightPerStar.Value : 0,
                        serverCompensation = item.perk.compensation,
                        points = points
                    };
                foreach (int speciesId in item.perk.affectedSpeciesIds)
                {
                    p.affectedSpecies.Add(Animals.Species.Dictionary[speciesId]);
                }
                model = p;
            }
            else if (item.chest != null)
            {
                model = new Chest()
                    {
                        color = item.chest.color,
                        blue = item.chest.blue,
                        green = item.chest.green,
                        purple = item.chest.purple,
                        gold = item.chest.gold,
                        random = item.chest.random,
                        regionId = item.chest.regionId
                    };
            }
            else if (item.silverPack != null)
            {
                model = new SilverPack()
                    {
                        silver = item.silverPack.silver,
                        percent = item.silverPack.percent,
                        oldPrice = item.silverPack.oldPrice,
                        best = item.silverPack.best,
                        popular = item.silverPack.popular
                    };
            }
            else if (item.licence != null)
            {
                model = new LicenceItem
                    {
                        isPoint = item.licence.point,
                        unlockLicenceId = item.licence.idUnlock
                    };
            }
            else
            {
                model = new Items.Item();
            }

            // The shared fields are applied after the subtype-specific ones. The category lookup
            // relies on calculateItems filling Category.Dictionary before it parses any item, and
            // the bundle section is optional.
            if (model != null)
            {
                model.FromServer(item.common);
                model.FromServer(item.upgradable);

                model.showSingle = item.item.showSingle;
                model.Category = Items.Category.Dictionary[item.item.idCategory];
                model.order = item.item.order;

                if (item.bundle != null)
                    model.FromServer(item.bundle);
            }

            return model;
        }

        /// <summary>
        /// Both the region and the location tables are cleared and rebuilt. Each location is
        /// registered both in the global Location.Dictionary and in its region's Locations, and it
        /// gets a back-reference to that region.
        /// </summary>
        void parseRegions(ClientConnection.ModelResponse msg)
        {
            Locations.Region.Dictionary.Clear();
            Locations.Location.Dictionary.Clear();
            foreach (var r in msg.gameMap.regions)
            {
                Locations.Region region = new Locations.Region();
                region.FromServer(r.common);
                region.FromServer(r.bundle);
                // The map color arrives as a hex string and is converted to a Color32.
                region.m_color = Extensions.HexToColor32(r.colorPositionOnMap);
                region.m_requirements = r.requirements.ToModel();
                region.order = r.order;
                region.licenceId = r.licenceId;
                region.rangeDamage = r.rangeDamage.ToModel();
                region.rangeRange = r.rangeRange.ToModel();
                region.rangeAccuracy = r.rangeAccuracy.ToModel();
                region.rangeAmmoCapacity = r.rangeAmmoCapacity.ToModel();
                // Each region gets its own Settings object, filled from that region's server
                // settings.
                region.regionSettings = new Settings(null);
                region.regionSettings.fromServer(r.regionSettings);

                Locations.Region.Dictionary[region.Id] = region;

                foreach (var l in r.locations)
                {
                    Locations.Location location = new Locations.Location();
                    location.FromServer(l.common);
                    location.FromServer(l.bundle);
                    location.deduceBackgroundBundleName();

                    Locations.Location.Dictionary[location.Id] = location;
                    region.Locations[location.Id] = location;

                    location.SplashPath = l.splashPath;
                    location.positionOnRegionMap = new Vector2(l.mapInfo.positionOnRegion.x, l.mapInfo.positionOnRegion.y);
                    location.premium = l.premium;
                    location.Region = region;
                    location.bribe = l.bribe;
                    location.order = l.mapInfo.order;
                    location.shareIcon = l.shareIcon;
                    location.customMapIcons = l.customMapIcons;
                    if (l.adventure != null)
                        location.adventure = l.adventure.ToModel(location);

                    // Negative energy costs and time limits are logged and clamped to 0 before the
                    // uint cast. Without the clamp, an unchecked cast would turn -5 into
                    // 4294967291. The run-hunt values below are clamped the same way but without a
                    // warning.
                    if (l.energyNeededToEnterFreeHunt < 0)
                        Log.Warning("energyNeededToEnterFreeHunt cannot be < 0 for "  + l.common.xmlid);
                    location.energyNeededToEnterFreeHunt = (uint)Mathf.Max(0, l.energyNeededToEnterFreeHunt);

                    if (l.freeHuntTimeLimit < 0)
                        Log.Warning("freehuntTimeLimit cannot be < 0 for " + l.common.xmlid);
                    location.freeHuntTimeLimit = (uint)Mathf.Max(0, l.freeHuntTimeLimit);

                    location.energyNeededToEnterRunHunt = (uint)Mathf.Max(0, l.energyNeededToEnterRunHunt);

                    location.runHuntTimeLimit = (uint)Mathf.Max(0, l.runHuntTimeLimit);

                    foreach (var m in l.freeHuntQuests)
                    {
                        location.freeHuntQuests.Add(m.ToModel(null));
                    }
                    foreach (var m in l.runHuntQuests)
                        location.runHuntQuests.Add(m.ToModel(null));

                    // Every spawn point is kept, and the animals it references are collected into
                    // location.animals with duplicates removed by the Contains check.
                    // Animal.Dictionary must already be filled, which parseSpeciesAndAnimals does
                    // earlier.
                    foreach (var sp in l.spawnPoints)
                    {
                        location.spawnPoints.Add(new Locations.ServerSpawnPoint(sp));

                        foreach (var saRef in sp.animals)
                        {
                            Animals.Animal animal = Animals.Animal.Dictionary[saRef.animal.idAnimal];
                            if(!location.animals.Contains(animal))
                                location.animals.Add(animal);
                        }
                    }
                    
                    // Each server graph becomes one GabrielGraph, built from vertices converted by
                    // importGabrielGraphVertices and carrying the graph's name.
                    if (l.gabrielGraphs != null)
                    {
                        foreach (var graph in l.gabrielGraphs)
                        {
                            var vertices = importGabrielGraphVertices(graph);
                            location.m_gabrielGraphs.Add(new PathFinding.Graph.GabrielGraph(vertices, graph.name));
                        }
                    }

                    if (l.weatherModel != null)
                    {
                        foreach (var serverWm in l.weatherModel)
                        {
                            // The weather id is cast to the Weather enum. Its name forms the
                            // xmlid, as in "<location xmlid>.weathermodel.<weather name>", and it
                            // keys cubeMaps, so a repeated id replaces the earlier model.
                            var id = (EnumTypes.Weather) serverWm.id;

                            var wm = new Locations.WeatherModel ();
                            wm.Xmlid = location.Xmlid + ".weathermodel." + id.ToString();
                            if (serverWm.bundle != null)
                                wm.FromServer(serverWm.bundle);

                            location.cubeMaps[id] = wm;
                        }
                    }

                    // The three challenge lists are created only when the location has challenges;
                    // otherwise they keep whatever the Location constructor gives them.
                    if (l.challenges != null)
                    {
                        location.challenges = new System.Collections.Generic.List<Missions.Task>();
                        location.preChallenges = new System.Collections.Generic.List<Missions.Task>();
                        location.challengeRewards = new System.Collections.Generic.List<Items.Rewards>();
                        for (int i = 0; i < l.challenges.Length; i++)
                        {
                            Missions.Task t = l.challenges[i].ToModel();
                            location.challenges.Add(t);
                        }
                        for (int i = 0; i < l.preChallenges.Length; i++)
                        {
                            Missions.Task t = l.preChallenges[i].ToModel();
                            location.preChallenges.Add(t);
                        }
                        for (int i = 0; i < l.challengeRewards.Length; i++)
                        {
                            Items.Rewards rewards = l.challengeRewards[i].ToModel(true);
                            location.challengeRewards.Add(rewards);
                        }
                    }

                }
                // A region with an airport gets an extra synthetic location added to its
                // Locations; otherwise the airport is hidden.
                if (r.airport != null) {
                    addAirportLocation(r, region);
                } else {
                    region.showAirport = false;
                }

                // Runs after the airport is added, so it is sorted along with the other locations.
                // The reverse list is ordered by descending order value and the forward list is
                // its reversed copy: orders 3, 1, 2 give 3, 2, 1 and then 1, 2, 3. Because
                // OrderByDescending is stable, locations with equal order appear in the forward
                // list in the opposite of their insertion order.
                region.locationsInReverseOrder = region.Locations.Values.OrderByDescending(x => x.order).ToList();
                region.locationsInOrder = new System.Collections.Generic.List<Locations.Location>(
                    region.locationsInReverseOrder);
                region.locationsInOrder.Reverse();
            }
        }

        /// <summary>
        /// The airport is a synthetic location stored only in region.Locations, not in
        /// Location.Dictionary, so the id-based passes later in parseModel never touch it. Its id
        /// is -10000 minus the region Id, so region 7 gets -10007. Dictionary.Add throws if that
        /// key is already present. It starts locked, with empty boss and animal maps.
        /// </summary>
        private void addAirportLocation(ClientConnection.GameMap.Region msgRegion, Locations.Region region)
        {
            region.showAirport = true;
            region.airportOrder = msgRegion.airport.order;
            region.airportPositionOnMap = new Vector2(msgRegion.airport.positionOnRegion.x, msgRegion.airport.positionOnRegion.y);
            region.airportRequirements = msgRegion.airport.requirements.ToModel();

            var newId = -10000 - region.Id;

            var state = new Locations.LocationState()
                {
                    freeHuntIcon = string.Empty,
                    freeHuntLocked = true,
                    runHuntLocked = true,
                    
                    m_bosses = new System.Collections.Generic.Dictionary<int, Animals.Animal>(),
                    m_unlockedAnimals = new System.Collections.Generic.Dictionary<int, Animals.Animal>(),
                    m_locked = true
                };
            
            var loc = new Locations.Location ()
                {
                    isAirport = true,
                    Region = region,
                    order = region.airportOrder,
                    Id = newId,
                    positionOnRegionMap = region.airportPositionOnMap,
                    requirements = region.airportRequirements,
                    state = state,
                    Xmlid = "region." + region.order + ".airport"
                };
            
            
        
            region.Locations.Add(newId, loc);
        }

        /// <summary>
        /// Categories are rebuilt first because parseItemToModel looks each item's category up by
        /// id. Items are stored by Id, so a repeated Id replaces the earlier item. The five special
        /// items are then looked up with the indexer, which throws if any id is missing.
        /// </summary>
        void calculateItems(ClientConnection.ModelResponse msg)
        {
            Items.Category.Dictionary.Clear();
            foreach (var c in msg.categories)
            {
                Items.Category category = new Items.Category();
                category.FromServer(c.common);
                category.openGraphId = c.openGraphId;

                Items.Category.Dictionary[category.Id] = category;
            }

            Items.Item.Special.Clear();
            foreach (var i in msg.items)
            {
                Items.Item item = parseItemToModel(i);

                Items.Item.Dictionary[item.Id] = item;
            }

            Items.Item.Special[SpecialType.GOLD] = Items.Item.Dictionary[msg.special.gold.idItem];
            Items.Item.Special[SpecialType.SILVER] = Items.Item.Dictionary[msg.special.silver.idItem];
            Items.Item.Special[SpecialType.ENERGY] = Items.Item.Dictionary[msg.special.energy.idItem];
            Items.Item.Special[SpecialType.EXPERIENCE] = Items.Item.Dictionary[msg.special.exp.idItem];
            Items.Item.Special[SpecialType.HORNPOINTS] = Items.Item.Dictionary[msg.special.hornPoints.idItem];

            // Packages are resolved in a second pass, so a package can refer to any item in the
            // message, including items listed after it.
            foreach (var i in msg.items)
            {
                var id = Items.Item.Dictionary[i.common.id];
                if (i.package != null)
                {
                    foreach (var p in i.package.items)
                    {
                        id.Package.Add(Items.ItemRef.fromServer(p));
                    }
                }
            }

            // A third pass links ammo and weapon parts. Items whose stored object is not a Weapon,
            // or that have no weapon section, are skipped.
            foreach (var i in msg.items)
            {
                Items.Weapon weapon = Items.Item.Dictionary[i.common.id] as Items.Weapon;
                if (weapon == null || i.weapon == null)
                    continue;
                if (i.weapon.allowedAmmoIds != null)
                {
                    foreach (int allowedAmmoId in i.weapon.allowedAmmoIds)
                    {
                        Items.Ammo a = Items.Item.Dictionary[allowedAmmoId] as Items.Ammo;
                        // An allowed-ammo id that points to a non-Ammo item is logged and skipped
                        // rather than added.
                        if (a == null)
                        {
                            Log.Warning("Item listed as allowedAmmo is not of Ammo class");
                            continue;
                        }
                        weapon.allowedAmmo.Add(a);
                    }
                }
                // Parts are keyed by their type, so Dictionary.Add throws if one weapon lists two
                // parts of the same type. Each part also gets a back-reference to its weapon.
                if (i.weapon.weaponParts != null && i.weapon.weaponParts.Length > 0)
                {
                    weapon.weaponParts = new System.Collections.Generic.Dictionary<string, Items.WeaponPart>();
                    foreach (int weaponPartId in i.weapon.weaponParts)
                    {
                        var wp = Items.Item.Dictionary[weaponPartId] as Items.WeaponPart;
                        wp.weapon = weapon;
                        weapon.weaponParts.Add(wp.type, wp);
                    }
                }
            }

            // Perks are loaded only after every item, including the perk items, is in the
            // dictionary.
            GameContext.Get.perksManager.loadPerks();
        }

        /// <summary>
        /// Sets the region of each weapon and perk from its idRegion. It depends on both
        /// calculateItems and parseRegions having run, which the order in parseModel ensures.
        /// </summary>
        void connectItemsToRegions(ClientConnection.ModelResponse msg)
        {
            foreach (var i in msg.items)
            {
                Items.Item weapon;
                if (!Items.Item.Dictionary.TryGetValue(i.common.id, out weapon))
                {
                    Log.Error("connectItemsToRegions should be called after parseItems!");
                }
                if (i.weapon != null)
                {
                    var wm = weapon as Items.Weapon;
                    Locations.Region region;
                    if (!Locations.Region.Dictionary.TryGetValue(i.weapon.idRegion, out region))
                    {
                        Log.Error("connectItemsToRegions should be called after parseRegions!");
                    }
                    wm.region = region;
                }
                if (i.perk != null)
                {
                    var perk = weapon as Items.Perk;
                    Locations.Region region;
                    if (!Locations.Region.Dictionary.TryGetValue(i.perk.idRegion, out region))
                    {
                        Log.Error("connectItemsToRegions should be called after parseRegions!");
                    }
                    perk.region = region;
                }
            }
        }

        /// <summary>
        /// Only a positive idRequiredTickets means a ticket is required. An id that does not
        /// resolve to an item is logged and requiredTickets is left unset.
        /// </summary>
        void connectItemsToLocations(ClientConnection.ModelResponse msg)
        {
            foreach (var r in msg.gameMap.regions)
            {
                foreach (var l in r.locations)
                {
                    Locations.Location location = Locations.Location.Dictionary[l.common.id];
                    if (l.idRequiredTickets > 0)
                    {
                        Items.Item ticketItem;
                        if (!Items.Item.Dictionary.TryGetValue(l.idRequiredTickets, out ticketItem))
                        {
                            Log.Error("connectItemsToLocations could not resolved idRequiredTickets " + l.idRequiredTickets);
                        }
                        else
                        {
                            location.requiredTickets = ticketItem;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The infinite ammo is assigned with an as-cast, so an id that resolves to a non-Ammo item
        /// is logged and then stored as null.
        /// </summary>
        void connectAmmoToWeapons(ClientConnection.ModelResponse msg)
        {
            foreach (var i in msg.items)
            {
                if (i.weapon != null)
                {
                    Items.Item weapon;
                    if (!Items.Item.Dictionary.TryGetValue(i.common.id, out weapon))
                    {
                        Log.Error("connectAmmoToWeapons should be called after parseItems, weapon id not found!");
                    }
                    else
                    {
                        Items.Weapon wm = weapon as Items.Weapon;
                        if (!i.weapon.idInfiniteAmmo.HasValue)
                        {
                            Log.Error("idInfiniteAmmo not defined for weapon: " + wm.Name);
                        }
                        else
                        {
                            int infiniteAmmoId = i.weapon.idInfiniteAmmo.Value;
                            Items.Item ammoItem;
                            if (!Items.Item.Dictionary.TryGetValue(infiniteAmmoId, out ammoItem))
                            {
                                Log.Error("idInfiniteAmmo not found: " + infiniteAmmoId);
                            }
                            else
                            {
                                if (!(ammoItem is Ammo)) // == null in our case
                                {
                                    Log.Error("idInfiniteAmmo does not point to an item with Ammo class: " + infiniteAmmoId);
                                }
                                wm.infiniteAmmo = ammoItem as Ammo;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each mission is converted with ToModel and its return value is not kept here;
        /// calculateLocationsMissions later finds missions through Missions.Mission.Dictionary.
        /// </summary>
        void calculateMissions(ModelResponse msg)
        {
            if (msg.missions != null)
            {
                foreach (var m in msg.missions)
                {
                    m.ToModel();
                }
            }
        }

        /// <summary>
        /// Weapon lists are rebuilt from scratch for every region, and each weapon is added to its
        /// region keyed by Id. A region left with no weapons throws, which propagates out of
        /// parseModel, so deserializeModel never reaches the success callback.
        /// </summary>
        void calculateRegionsWeapons()
        {
            foreach (var r in Locations.Region.Dictionary)
            {
                r.Value.Weapons.Clear();
            }
            foreach (var i in Items.Item.Dictionary)
            {
                Items.Weapon w = i.Value as Items.Weapon;
                if (w != null)
                {
                    w.region.Weapons.Add(w.Id, w);
                }
            }
            foreach (var r in Locations.Region.Dictionary.Values)
            {
                if (r.Weapons.Count == 0)
                {
                    throw new System.Exception("Region " + r.Name + " has no weapons assigned");
                }
            }
        }

        /// <summary>
        /// Location requirements are set here, after regions exist. The airport's requirements come
        /// from addAirportLocation instead.
        /// </summary>
        void calculateLocationsRequirements(ModelResponse msg)
        {
            foreach (var r in msg.gameMap.regions)
            {
                foreach (var l in r.locations)
                {
                    Locations.Location location = Locations.Location.Dictionary[l.common.id];

                    location.requirements = l.mapInfo.requirements.ToModel();
                }
            }
        }

        /// <summary>
        /// A location without idMission gets a null mission; a given id must exist in
        /// Mission.Dictionary or the indexer throws.
        /// </summary>
        void calculateLocationsMissions(ModelResponse msg)
        {
            foreach (var r in msg.gameMap.regions)
            {
                foreach (var l in r.locations)
                {
                    Locations.Location location = Locations.Location.Dictionary[l.common.id];

                    location.mission = l.idMission.HasValue ? Missions.Mission.Dictionary [l.idMission.Value] : null;
                }
            }
        }

        /// <summary>
        /// Copies each vertex's position and rotation into Unity vectors, keeping the server's
        /// vertex order.
        /// </summary>
        System.Collections.Generic.List<PathFinding.Graph.GabrielVertice> importGabrielGraphVertices(ClientConnection.GabrielGraph graph)
        {
            var vertices = new System.Collections.Generic.List<PathFinding.Graph.GabrielVertice>();

            foreach (var v in graph.vertices)
            {
                Vector3 pos = new Vector3(v.position.x, v.position.y, v.position.z);
                Vector3 rot = new Vector3(v.rotation.x, v.rotation.y, v.rotation.z);

                vertices.Add(new PathFinding.Graph.GabrielVertice(pos, rot));
            }

            return vertices;
        }

        /// <summary>
        /// Tasks and reward sets are always cleared, and refilled only when the reply has tasks;
        /// rewards are read only in that case. Both are keyed with Add, so a repeated id throws.
        /// </summary>
        void parseDailyQuest(ModelResponse msg)
        {
            DailyQuest.DailyQuestState dqState = GameContext.Get.dailyQuestState;
            dqState.tasks.Clear();
            dqState.rewardSets.Clear();

            if(msg.dailyQuest.tasks != null)
            {   
                foreach(var t in msg.dailyQuest.tasks)
                {
                    dqState.tasks.Add(t.common.id, t.ToModel());
                }

                if (msg.dailyQuest.rewards == null) {
                    Log.Error ("You have to add <reward> to <dailyQuest> node in region model");
                } else {
                    foreach(var r in msg.dailyQuest.rewards)
                    {   
                        // Each reward set gets its fixed items first and then any random rewards.
                        Items.RewardSet rs = new Items.RewardSet();
                        rs.FromServer(r.common);

                        foreach(var rr in r.items)
                        {
                            rs.addReward(Items.ItemRef.fromServer(rr));
                        }

                        if (r.randomRewards != null) {
                            for (int i = 0; i < r.randomRewards.Length; i++) {
                                rs.randomRewards.Add (Items.RandomReward.fromServer(r.randomRewards [i]));
                            }
                        }
                        dqState.rewardSets.Add(rs.Id, rs);
                    }
                }
            }
        }

        /// <summary>
        /// Categories are set by Id without clearing first, so a reload replaces categories with
        /// matching Ids and leaves others in place.
        /// </summary>
        void parseAchievements(ModelResponse msg)
        {
            if (msg.achievements != null) {
                foreach (var achievementCategory in msg.achievements) {
                    var category = achievementCategory.ToModel ();
                    Achievements.AchievementCategory.Dictionary [category.Id] = category;
                }
            }
        }

        /// <summary>
        /// Events are keyed by eventId cast to int. Each model is built with the timestamp of the
        /// current model query.
        /// </summary>
        void parseExtEvents(ModelResponse msg)
        {
            if (msg.extEvents == null) {
                return;
            }
            foreach(var ee in msg.extEvents)
            {
                var em = ee.ToModel(m_timestamp);
                GameContext.Get.extEventsManager.idToModel[(int) ee.eventId] = em;
            }
        }

        /// <summary>
        /// The offered subscription is replaced only when the reply has one; otherwise the previous
        /// value stays.
        /// </summary>
        void parseSubs(ClientConnection.ModelResponse msg)
        {
            if (msg.activeSub != null) {

                Subscription.currentOffered = new Subscription();
                Subscription.currentOffered.FromServer (msg.activeSub.common);
                Subscription.currentOffered.gold = msg.activeSub.gold;
                Subscription.currentOffered.payouts = msg.activeSub.payouts;
                Subscription.currentOffered.interval = msg.activeSub.interval;
                Subscription.currentOffered.oldGold = msg.activeSub.oldGold;
            }
        }

        /// <summary>
        /// Both licence tables are replaced with new empty dictionaries before the null check, so a
        /// reply without licences leaves them empty. Each licence gets a fresh state with the same
        /// id, and Add throws on a repeated Id.
        /// </summary>
        void parseLicences(ModelResponse msg)
        {
            Licence.LicenceManager.Get.licences = new System.Collections.Generic.Dictionary<int, Licence.Licence>();
            Licence.LicenceManager.Get.states = new System.Collections.Generic.Dictionary<int, Licence.LicenceState>();
            if (msg.licences == null) {
                return;
            }
            for (int i = 0; i < msg.licences.Length; i++) {
                var l = msg.licences[i].ToModel();
                Licence.LicenceManager.Get.licences.Add(l.Id, l);
                Licence.LicenceManager.Get.states.Add(l.Id, new Licence.LicenceState() { id = l.Id });
            }
        }
    }
}
