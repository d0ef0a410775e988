/*
 * Describes a weapon part item by its bundle names and owning weapon, and pairs a part with a
 * count. Both path builders use the part's type as the asset name and differ only in which bundle
 * they point to.
 */
using Model;

namespace Items
{
    public class WeaponPart : Item
    {
        public string type;
        public string background;
        public string icon;
        public Weapon weapon;

        public PathInAssetBundle getPathToBackground()
        {
            return new PathInAssetBundle()
            {
                m_bundle = background,
                m_asset = type
            };
        }

        public PathInAssetBundle getPathToIcon()
        {
            return new PathInAssetBundle()
            {
                m_bundle = icon,
                m_asset = type
            };
        }
    }

    public class WeaponPartRef
    {
        public WeaponPartRef(WeaponPart part, uint amount)
        {
            this.amount = amount;
            m_weaponPart = part;
        }

        public WeaponPart weaponPart
        {
            get
            {
                return m_weaponPart;
            }
        }

        /// <summary>
        /// Public and changeable, unlike the part itself, which only the constructor sets.
        /// </summary>
        public uint amount;
        WeaponPart m_weaponPart;
    }
}
