/*
 * Holds the big shield animation's objects and turns on the shield that matches a medal.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorBigShieldAnimation : ViewConnectorBase
    {
        public GameObject mainGameObject;
        public Animator animator;
        public ToTargetMover toTargetMover;

        public GameObject shieldGold;
        public GameObject shieldSilver;
        public GameObject shieldBronze;

        public void setShield(HuntingInfo.HuntedAnimalInfo.EMedalType medal)
        {
            // Each shield is set by its own test, so at most one is on, and any medal other than
            // gold, silver or bronze hides all three.
            shieldGold.SetActive(medal == HuntingInfo.HuntedAnimalInfo.EMedalType.MEDAL_GOLD);
            shieldSilver.SetActive(medal == HuntingInfo.HuntedAnimalInfo.EMedalType.MEDAL_SILVER);
            shieldBronze.SetActive(medal == HuntingInfo.HuntedAnimalInfo.EMedalType.MEDAL_BONZE);
        }
    }
}
