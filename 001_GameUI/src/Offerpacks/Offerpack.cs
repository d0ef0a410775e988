/*
 * Client-side model of one offerpack, built from a server message. It exposes its prices, its
 * items, its display window and its optional requirement sets. Helper methods classify how the
 * pack is paid for and find the first licence item in it. They also resolve the store id plus tier
 * through the goldpacks model and build the asset path of the background image.
 */
using System.Collections.Generic;
using System.Linq;
using BasicTypes;
using ClientConnection.Extensions;
using Model;
using StartNewQuest;
using UnityEngine;
using Items;
using ClientConnection;
using Requirements = StartNewQuest.Requirements;

namespace Offerpacks
{
    public class Offerpack
    {
        public int offerpackId;
        public string storeId;
        public float baseStorePrice;
        public int softPrice;
        public int hardPrice;
        public int bonusPercent;
        public int order;
        public CommonBundle bundle;
        public CommonBundle backgroundBundle;
        public Requirements ignoreIf;
        public Requirements requirements;
        public List<Items.ItemRef> items;
        public string window;
        public string xmlId;

        /// <summary>
        /// Cache for storeIdPlusTier. It stays null until a lookup succeeds, so a failed lookup is
        /// tried again on every call.
        /// </summary>
        private string m_storeIdPlusTier;

        /// <summary>
        /// Bundles and requirement sets stay null when the message lacks them. msg.items is read
        /// without a null check.
        /// </summary>
        public Offerpack(ModelResponse.Offerpack msg)
        {
            offerpackId = msg.offerpackId;
            storeId = msg.storeId;
            baseStorePrice = msg.baseStorePrice;
            softPrice = msg.softPrice;
            hardPrice = msg.hardPrice;
            bonusPercent = msg.bonusPercent;
            order = msg.order;

            if(msg.bundle != null) {
                bundle = new CommonBundle();
                bundle.FromServer(msg.bundle);
            }

            if(msg.backgroundBundle != null) {
                backgroundBundle = new CommonBundle();
                backgroundBundle.FromServer(msg.backgroundBundle);
            }

            if(msg.ignoreIf != null) {
                ignoreIf = msg.ignoreIf.ToModel();
            }

            if(msg.requirements != null) {
                requirements = msg.requirements.ToModel();
            }

            items = msg.items.Select(mi => Items.ItemRef.fromServer(mi)).ToList(); 
            window = msg.window;
            xmlId = msg.xmlId;
        }

        public bool isWeapon() {
            return window == "weapon";
        }

        /// <summary>
        /// A weapon pack with a store price does not count as real currency. For example, a base
        /// price of 4.99 with window "weapon" returns false here.
        /// </summary>
        public bool isRealCurrency() {
            return baseStorePrice > 0f && !isWeapon();
        }

        /// <summary>
        /// A hard price counts only when there is no store price. A pack with baseStorePrice 4.99
        /// and hardPrice 50 is real currency, not hard currency.
        /// </summary>
        public bool isHardCurrency() {
            return hardPrice > 0 && baseStorePrice <= 0;
        }

        /// <summary>
        /// Soft currency is the fallback when neither of the other checks holds. A weapon pack with
        /// a store price and softPrice 300 ends up here.
        /// </summary>
        public bool isSoftCurrency() {
            return softPrice > 0 && !isHardCurrency() && !isRealCurrency();
        }

        /// <summary>
        /// Looks up the item pack by storeId and caches its id. When no pack is found, it logs an
        /// error and returns null without caching.
        /// </summary>
        public string storeIdPlusTier() {
            if(m_storeIdPlusTier != null) {
                return m_storeIdPlusTier;
            }

            var itemPack = Model.GameContext.Get.goldpacksModel.findItemPack(storeId);
            if(itemPack == null) {
                // The error is logged and null is returned.
                Log.Error("No defined itemPack of id: " + storeId);
                return null;
            }
            return m_storeIdPlusTier = itemPack.id;
        }

        /// <summary>
        /// Returns the first licence item in item order, or null if the pack contains none.
        /// </summary>
        public Items.LicenceItem getLicence() {
            foreach(var item in items) {
                var licence = item.Item as Items.LicenceItem;
                if(licence != null) {
                    return licence;
                }
            }
            return null;
        }

        /// <summary>
        /// Points at the asset named "Background" in the background bundle, under that bundle's
        /// local path and "Icons/" subfolder. Returns null when there is no background bundle.
        /// </summary>
        public PathInAssetBundle getPathToGUIBackground() {
            if(backgroundBundle == null) {
                return null;
            }
            return new PathInAssetBundle {
                m_bundle = backgroundBundle.iconBundleName,
                m_asset = "Background",
                m_localPath = backgroundBundle.localPath,
                m_localPrefix = backgroundBundle.localExtraIconSubdir + "Icons/",
            };
        }
    }

}
