/*
 * Builds the model for an offline game. One static entry point collects the local definitions:
 * animal species filtered by the StartLocalGame spawn settings, locations, the backpack, items,
 * buffs and weapon sets for each region. It runs define on each of them, initializes the model
 * settings, stocks the player's storehouse and switches off rankings and missions. The animal
 * filters are read through StartLocalGame.Get, so define needs that singleton to have been
 * assigned first, which StartLocalGame does in its Start.
 */
using UnityEngine;
using Items;
using ClientConnection.EnumTypes;
using Model;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using LocalGame.LocalModel;
using LocalGame.LocalModel.LocalItems;
using LocalGame.LocalModel.LocalItems.Weapons.CentralEuropeWeapons;
using Animals;


namespace LocalGame.LocalModel
{
    /// <summary>
    /// Holds no fields. Its results live in the shared objects it touches, such as ModelSettings,
    /// PlayerInfo's storehouse and Model.Features.
    /// </summary>
    public static class LocalModel
    {
        private static void defineTranslations()
        {
        } //defineTranslations

        /// <summary>
        /// Each call builds fresh definition objects, runs their define again and adds another
        /// round of stock to the storehouse.
        /// </summary>
        public static void define()
        {
            // Fetched before the definitions are built but used only at the end, for
            // initializeAll, once every definition's define has run.
            var settings = ModelSettings.get;
     
            DebugSettings.get.turnOn(false);
            defineTranslations();

            List<LocalDefinition> definitions = new List<LocalDefinition>();
            // The list order is the define order, so animal definitions run before locations, the
            // backpack, items, buffs and weapons.
            addAnimalsDefinitions(definitions);
            definitions.Add(new LocalLocations());
            definitions.Add(new LocalBackpack());
            definitions.Add(new LocalItems.LocalItems());
            definitions.Add(new LocalItemsBuffs());

            // These unqualified names resolve through the CentralEuropeWeapons using directive.
            definitions.Add(new LocalShotgun());
            definitions.Add(new LocalShotgunPremium());
            definitions.Add(new LocalRifle());
            definitions.Add(new LocalRiflePremium());
            definitions.Add(new LocalRifle2());
            definitions.Add(new LocalRiflePremium2());
            definitions.Add(new LocalMachinegun());
            definitions.Add(new LocalBow());
            definitions.Add(new LocalBowPremium());
            definitions.Add(new LocalCrossbowPremium());
            definitions.Add(new LocalCrossbowPremium2());
            definitions.Add(new LocalCrossbowPremium3());

            // The remaining regions reuse the same class names and their namespaces are not
            // imported, so each is written fully qualified.
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons.LocalShotgun());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons.LocalShotgunPremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons.LocalRifle());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons.LocalRifle2());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons.LocalRiflePremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons.LocalMachinegun());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons.LocalRiflePremium2());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.NorthAmericaWeapons.LocalCrossbowPremium());

            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons.LocalRifle());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons.LocalRifle2());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons.LocalRiflePremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons.LocalRiflePremium2());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons.LocalMachinegun());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons.LocalShotgun());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons.LocalShotgunPremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons.LocalBow());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons.LocalCrossbowPremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastSiberiaWeapons.LocalCrossbowPremium2());

            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.AlaskaWeapons.LocalShotgunPremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.AlaskaWeapons.LocalRiflePremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.AlaskaWeapons.LocalCrossbowPremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.AlaskaWeapons.LocalMachinegun());

            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons.LocalBow());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons.LocalCrossbowPremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons.LocalRifle());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons.LocalRifle2());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons.LocalRiflePremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons.LocalRiflePremium2());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons.LocalShotgun());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons.LocalShotgunPremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons.LocalShotgunPremium2());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.HornAfricaWeapons.LocalMachinegun());

            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons.LocalBow());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons.LocalMachinegun());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons.LocalRiflePremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons.LocalRiflePremium2());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons.LocalShotgunPremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.SouthAmericaWeapons.LocalCrossbowPremium());

            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons.LocalBow());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons.LocalCrossbowPremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons.LocalRifle());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons.LocalRifle2());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons.LocalRiflePremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons.LocalRiflePremium2());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons.LocalShotgun());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons.LocalShotgunPremium());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons.LocalShotgunPremium2());
            definitions.Add(new LocalGame.LocalModel.LocalItems.Weapons.EastAustraliaWeapons.LocalMachinegun());

            foreach (var definition in definitions)
            {
                definition.define();
            }
            // initializeAll runs only after every definition has run. giveEverything follows it,
            // so the storehouse is filled from Item.Dictionary as it stands at this point.
            settings.initializeAll();
            giveEverything();
            Items.Weapon.InitializeRanges();
            // Rankings and missions are turned off for the local game by writing directly into the
            // shared feature table.
            Model.Features.isEnabled[Model.Feature.RANKINGS] = false;
            Model.Features.isEnabled[Model.Feature.MISSIONS] = false;
        }//define

        private static void addSpecialItems()
        {
            Item.Special[SpecialType.GOLD] =  new Item { Id = LocalDefinition.getNextId(), Xmlid = "gold" };
            Item.Special[SpecialType.SILVER] =  new Item { Id = LocalDefinition.getNextId(), Xmlid = "silver" };
            Item.Special[SpecialType.ENERGY] =  new Item { Id = LocalDefinition.getNextId(), Xmlid = "energy" };
            Item.Special[SpecialType.EXPERIENCE] =  new Item { Id = LocalDefinition.getNextId(), Xmlid = "exp" };
        } //addSpecialItems

        /// <summary>
        /// Stocks the storehouse from every entry in Item.Dictionary. Weapons and level-0 upgrades
        /// get a count of 1, ammo and equipment buffs get 10000, and any other item type gets
        /// nothing. For example, an upgrade with level 2 is skipped.
        /// </summary>
        private static void giveEverything()
        {
            foreach(Item item in Item.Dictionary.Values)
            {
                if(item is Weapon)
                    PlayerInfo.Get.storehouse.m_storehouse.Add(new ItemRef(item, 1));
                else if(item is Ammo || item is EquipmentBuff)
                    PlayerInfo.Get.storehouse.m_storehouse.Add(new ItemRef(item, 10000));
                else if(item is Upgrade && (item as Upgrade).level == 0)
                    PlayerInfo.Get.storehouse.m_storehouse.Add(new ItemRef(item, 1));

                // Runs once per dictionary entry, including entries that added nothing, so changes
                // are committed item by item rather than once after the loop.
                PlayerInfo.Get.storehouse.commitItemsChange();
            }
        }

        /// <summary>
        /// Adds one animal definition for each known species whose Id matches canSpawnSpeciesMask.
        /// The colour and gender arrays are copied from the StartLocalGame flags when this runs, so
        /// changing those flags later leaves the arrays built here unchanged.
        /// </summary>
        private static void addAnimalsDefinitions(List<LocalDefinition> definitions)
        {
            foreach(KnownSpecies k in KnownSpecies.All())
            {
               List<AnimalColor> colors = new List<AnimalColor>();
               // Normal needs only its flag, while albino and melanistic also need the species
               // trait. Example: a species that is albino but not melanistic, with all flags true,
               // gets [NORMAL, ALBINO]. If normal is switched off and the species has neither
               // trait, its colour array is empty, and the species is still added.
               if(StartLocalGame.Get.canSpawnColorNormal)
                   colors.Add(AnimalColor.NORMAL);
               if(k.albino && StartLocalGame.Get.canSpawnColorAlbino)
                   colors.Add(AnimalColor.ALBINO);
               if(k.melanistic && StartLocalGame.Get.canSpawnColorMelanistic)
                   colors.Add(AnimalColor.MELANISTIC);

               List<Gender> genders = new List<Gender>();
               // Male depends only on its flag, while female also needs k.female. With both gender
               // flags off, the species gets an empty gender array.
               if(StartLocalGame.Get.canSpawnGenderMale)
                   genders.Add(Gender.MALE);
               if(k.female && StartLocalGame.Get.canSpawnGenderFemale)
                   genders.Add(Gender.FEMALE);

               // All four star levels are always passed, because the canSpawnStars flags are not
               // read here.
               uint[] stars = new uint[]{0, 1, 2, 3}; //all
               // The mask is matched against k.Id. Species with antlers get LocalAnimalWithAntlers
               // and the rest get LocalAnimalDefinition. Both receive the same graphics folder,
               // built as "Gfx/Animals/" plus the species Name plus a trailing slash.
               if(k.Id.matchesWildcard(StartLocalGame.Get.canSpawnSpeciesMask))
                   if(k.antlers)
                       definitions.Add(new LocalAnimalWithAntlers(k.Id, k.Name, "Gfx/Animals/"+k.Name+"/", colors.ToArray(), stars, genders.ToArray()));
                   else
                       definitions.Add(new LocalAnimalDefinition(k.Id, k.Name, "Gfx/Animals/"+k.Name+"/", colors.ToArray(), stars, genders.ToArray()));
            }
        } //addAnimalsDefinitions

    } //LocalModel
} //LocalGame.LocalModel
