/*
 * Pairs a hunted animal's record with an optional badge value.
 */
using Animals;

namespace Gui
{
    public class HuntedAnimalInfoAndBadge
    {
        public HuntingInfo.HuntedAnimalInfo hunted;
        public EBadge ? badge;
    }
}
