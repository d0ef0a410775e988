/*
 * Plain data record for one weapon modifier shown in the upgrade UI: which stat it affects, its
 * current, best, worst and additional values, and matching progress values.
 */
using UnityEngine;

namespace WeaponUpgrades
{
    public class ModifiersDescription
    {
        public enum EType
        {
            DAMAGE,
            RANGE,
            ACCURACY,
            AIMING_MAX_2_MIN_TIME,
            CLIP,
            AIMING_FOV,
            LOUDNESS
        };

        public EType modType;
        public float current;
        public float best;
        public float worst;
        public float additional;
        public float progressMax;
        public float progressCurrent;
        public float progressAdditional;
    }
}
