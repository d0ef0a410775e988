/*
 * Data record for one entry in the upgrade list, with its display strings, icon path, prices and
 * flags, plus a comparer ordering entries by the upgrade's order value.
 */
using UnityEngine.UI;
using System;

namespace WeaponUpgrades
{
    public class UpgradeDescription
    {
        public enum EType { PURCHASABLE, UNAVAILABLE, EXISTING };

        public Items.Upgrade upgrade;
        public UpgradeDescription.EType upgradeType;
        public String level;
        public PathInAssetBundle pathToIcon;
        public String tooltipTitle;
        public String tooltipModifiers;
        public uint tooltipSilver;
        public uint tooltipGold;
        public bool topOwned;
        public bool suggestBuy;
    }

    class CompareUpgradeDescriptions: System.Collections.Generic.IComparer<UpgradeDescription>
    {
        public int Compare(UpgradeDescription x, UpgradeDescription y) 
        {
            // A negative difference sorts x before y.
            return (int)(x.upgrade.order - y.upgrade.order);
        }
    }
}
