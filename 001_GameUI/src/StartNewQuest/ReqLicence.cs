/*
 * Checks that the licence with this id is unlocked and at least at the required level.
 */
using Licence;

namespace StartNewQuest
{
    public class ReqLicence {
        public uint id;
        public uint level;

        public bool isMet() {
            // The uint id is cast to int to index LicenceManager's state list.
            var licenceStatus = LicenceManager.Get.states[(int)id];
            if(licenceStatus.isLocked()) {
                return false;
            }
            if(licenceStatus.level < level) {
                return false;
            }

            return true;
        }
    }
}
