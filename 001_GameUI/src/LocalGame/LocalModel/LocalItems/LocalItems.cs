/*
 * Sets up the local item data. It registers the special currency items by id and gives the player
 * starting balances and a level. It creates the normal-items category and three shop main
 * categories, then defines two buffs that are sold in the shop. LocalItems.define fills
 * Item.Special, and LocalItemsBuffs.define reads the gold and silver entries from it for its
 * prices, so LocalItems.define must run first. Both classes take ids from nextId and advance it.
 * Everything they build is kept in static registries (Item.Dictionary, Item.Special,
 * ShopItem.Dictionary, Shop.Categories) and in PlayerInfo.Get.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Items;
using ClientConnection.EnumTypes;
using Model;

namespace LocalGame.LocalModel.LocalItems
{
    /// <summary>
    /// Defines the special items and the player's starting state. Its static fields hand the
    /// categories it creates to other code.
    /// </summary>
    class LocalItems : LocalDefinition
    {
        /// <summary>
        /// These are assigned only inside define, so they hold nothing from this class until define
        /// has run.
        /// </summary>
        public static ShopMainCategory shopWeaponsCategory;
        public static ShopMainCategory shopAmmoCategory;
        public static ShopMainCategory shopBuffsCategory;
        public static Category categoryNormalItems;

        public override void define()
        {
            // Each special item takes the current nextId and advances it, so gold, silver,
            // experience, energy and horn points get five consecutive ids in that order. Only the
            // first three get an icon path.
            Item.Special[SpecialType.GOLD] = new Item { Id = nextId++, Xmlid = localXmlid("gold", "Gold"), localPath = @"Gfx/Items/Special/Gold/" };
            Item.Special[SpecialType.SILVER] = new Item { Id = nextId++, Xmlid = localXmlid("silver", "Silver"), localPath = @"Gfx/Items/Special/Silver/" };
            Item.Special[SpecialType.EXPERIENCE] = new Item { Id = nextId++, Xmlid = localXmlid("exp", "Experience"), localPath = @"Gfx/Items/Special/Exp/" };
            Item.Special[SpecialType.ENERGY] = new Item { Id = nextId++, Xmlid = localXmlid("energy", "Energy") };
            Item.Special[SpecialType.HORNPOINTS] = new Item { Id = nextId++, Xmlid = localXmlid("hornpoints", "Horn points") };

            // This reads Item.Special for every SpecialType value, so each value must already have
            // an entry assigned above. The loop also makes every special item findable by its id
            // in Item.Dictionary.
            foreach (SpecialType st in Enum.GetValues(typeof(SpecialType)))
                Item.Dictionary[Item.Special[st].Id] = Item.Special[st];

            categoryNormalItems = new Category { Xmlid = localXmlid("category.items", "Items category") };

            // Starting balances are 123 gold, 456 silver, 1 experience and 0 energy. Horn points
            // get no starting entry here.
            var instanceGoldRef = new ItemRef(Item.Special[SpecialType.GOLD], 123);
            PlayerInfo.Get.storehouse.setSpecial(SpecialType.GOLD, instanceGoldRef);

            var instanceSilverRef = new ItemRef(Item.Special[SpecialType.SILVER], 456);
            PlayerInfo.Get.storehouse.setSpecial(SpecialType.SILVER, instanceSilverRef);

            var instanceExpRef = new ItemRef(Item.Special[SpecialType.EXPERIENCE], 1);
            PlayerInfo.Get.storehouse.setSpecial(SpecialType.EXPERIENCE, instanceExpRef);

            var instanceEnergyRef = new ItemRef(Item.Special[SpecialType.ENERGY], 0);
            PlayerInfo.Get.storehouse.setSpecial(SpecialType.ENERGY, instanceEnergyRef);
            // Runs once, after all four setSpecial calls.
            PlayerInfo.Get.storehouse.commitSpecialChange();

            // Starts the player at level number 3 with NeededExp set to 100.
            PlayerInfo.Get.expLevel.Num = 3;
            PlayerInfo.Get.expLevel.NeededExp = 100;


            // Each category is added to Shop.Categories right after it is created, so they appear
            // in the order weapons, ammo, buffs. The static field keeps a handle to each one for
            // other code.
            shopWeaponsCategory = new ShopMainCategory();
            Shop.Categories.Add(shopWeaponsCategory);
            shopWeaponsCategory.Xmlid = localXmlid("shop.category.weapons", "Bronie");

            shopAmmoCategory = new ShopMainCategory();
            Shop.Categories.Add(shopAmmoCategory);
            shopAmmoCategory.Xmlid = localXmlid("shop.category.ammo", "Amunicja");

            shopBuffsCategory = new ShopMainCategory();
            Shop.Categories.Add(shopBuffsCategory);
            shopBuffsCategory.Xmlid = localXmlid("equipment.buffs", "Buffs");

        }
    }

    /// <summary>
    /// Defines two equipment buffs and their shop entries. It reads Item.Special, so
    /// LocalItems.define must already have run.
    /// </summary>
    class LocalItemsBuffs : LocalDefinition
    {
        public override void define()
        {
            // Duration is 5 for both buffs. X-ray has order 10, against 20 for slow time.
            var xray = new EquipmentBuff
                           {
                               Id = nextId++,
                               Xmlid = localXmlid("equipment.buff.x.ray", string.Empty),
                               localPath = @"Gfx/Items/Buffs/XRay/",
                               type = EquipmentBuffType.X_RAY,
                               duration = 5,
                               order = 10
                           };

            // Items are found by id, while the shop entries below are keyed by the item object
            // itself.
            Item.Dictionary[xray.Id] = xray;
            // The price list is built from the special items: 1 gold and 200 silver. The entry is
            // flagged new and has a limit of 10.
            var shopXRay = new ShopItem
                               {
                                   Item = xray,
                                   Prices =
                                       {
                                           new ItemRef(Item.Special[Model.SpecialType.GOLD], 1),
                                           new ItemRef(Item.Special[Model.SpecialType.SILVER], 200)
                                       },
                                   IsNew = true,
                                   limit = 10
                               };
            ShopItem.Dictionary[xray] = shopXRay;

            var slowTime = new EquipmentBuff
                               {
                                   Id = nextId++,
                                   Xmlid = localXmlid("equipment.buff.slow.time", string.Empty),
                                   localPath = @"Gfx/Items/Buffs/SlowTime/",
                                   type = EquipmentBuffType.SLOW_TIME,
                                   duration = 5,
                                   order = 20
                               };


            // Same pattern as x-ray: a fresh id from nextId, registration by id, then a shop entry
            // with the same prices, flag and limit.
            Item.Dictionary[slowTime.Id] = slowTime;
            var shopSlowTime = new ShopItem
                                   {
                                       Item = slowTime,
                                       Prices =
                                           {
                                               new ItemRef(Item.Special[Model.SpecialType.GOLD], 1),
                                               new ItemRef(Item.Special[Model.SpecialType.SILVER], 200)
                                           },
                                       IsNew = true,
                                       limit = 10
                                   };
            ShopItem.Dictionary[slowTime] = shopSlowTime;
        }
    }
}
