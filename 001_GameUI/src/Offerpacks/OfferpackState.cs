/*
 * Server-reported state of one offerpack: its activity window, its state code and notification
 * flags. The offerpack's model, xml id and store id are resolved through the offerpacks manager on
 * every access, with no caching. The time helpers compare the stored timestamps with the current
 * UTC timestamp.
 */
using BasicTypes;
using Model;
using UnityEngine;

namespace Offerpacks
{
    public class OfferpackState
    {
        public int offerpackId;
        public int activeSince;
        public int activeUntil;
        public EOfferpackState state;
        public bool notifyPlayer;
        public bool lastChanceNotPossible;

        public OfferpackState(int id, int activeSince, int activeUntil, int state, bool isNew, bool lastChanceNotPossible) {
            offerpackId = id;
            this.activeSince = activeSince;
            this.activeUntil = activeUntil;
            // The raw int is cast to the enum without a range check.
            this.state = (EOfferpackState)state;
            notifyPlayer = isNew;
            this.lastChanceNotPossible = lastChanceNotPossible;
        }

        public string xmlId {
            get {
                return model().xmlId;
            }
        }

        public Offerpack model() {
            return GameContext.Get.offerpacksManager.getModel(offerpackId);
        }

        public string storeIdPlusTier {
            get {
                return model().storeIdPlusTier();
            }
        }

        public int timeToActive() {
            // Stays positive until the pack becomes active, then goes negative. For example,
            // activeSince 1000 with now at 940 gives 60.
            return activeSince - TimeStamp.getNowUTS();
        }

        public int getTimeLeft() {
            // Goes negative once activeUntil has passed. For example, activeUntil 500 with now at
            // 520 gives -20.
            return activeUntil - TimeStamp.getNowUTS();
        }

        public bool isLicence()
        {
            return model().window == "licence";
        }
    }
}
