using System;
using GoldPacks;
using Model;
using System.Linq;

namespace Model
{
    public class Subscription : Common
    {
        // actual subscription state
        public int gold;
        public int payouts;
        public int interval;
        public int oldGold;

        public int startTS;			// server timestamp of start of subscription
        public int lastCollectTS;	// server timestamp of last payout collect

        // derived from XML
        public int serverTimeTS;
        public int clientTimeTS;
        public static Subscription currentActive;
        public static Subscription currentOffered;

        public Subscription() {
            
        }

        /// <summary>
        /// Returns 0 when a payout is due now: no collect yet, or no collect since the current
        /// interval began. With startTS 1000, interval 86400 on day 2, a lastCollectTS below 87400
        /// gives 0. Otherwise it returns 173800 minus now.
        /// </summary>
        public int timeToNextPayout() {
            if (lastCollectTS == 0) return 0;	// This is no subscription, but the super class of subscription

            // if you already were paid for the current interval
            int subscriptionDay = this.subscriptionDay();
            // Day 0 means now is before startTS. isActive alone does not rule that out.
            if (subscriptionDay < 1)
                throw new Exception ("subscription day out of bounds!");
            if (lastCollectTS < startTS + interval * (subscriptionDay - 1))
                return 0;

            // compute moment in time when the next interval will start
            return startTS + interval * subscriptionDay - calculateNow();
        }

        /// <summary>
        /// Days are counted from 1, so now == startTS is day 1. interval must be positive, or the
        /// loop never ends.
        /// </summary>
        public int subscriptionDay() {
            if (!isActive())
                throw new Exception ("subscription is inactive!");

            int now = calculateNow ();
            int subscriptionStart = startTS;
            int day = 0;
            while (subscriptionStart <= now) {
                subscriptionStart += interval;
                ++day;
            }

            return day;
        }

        public bool isActive() {
            if (startTS == 0) return false;	// This is no subscription, but the super class of subscription

            int now = calculateNow ();
            // The plan is active until startTS + interval * payouts, so 30 payouts of 86400 last
            // 30 days.
            return (now < startTS + interval * payouts);
        }

        private int calculateNow() {
            // Server time is estimated as the last server timestamp plus the whole seconds the
            // client has run since it was received.
            int delta = Convert.ToInt32(UnityEngine.Time.realtimeSinceStartup) - clientTimeTS;
            return serverTimeTS + delta;
        }

        private GoldPacks.Sub m_storeInfo;
        public GoldPacks.Sub storeInfo
        {
            get
            {
                if (m_storeInfo == null)
                {
                    m_storeInfo = GameContext.Get.goldpacksModel.findSubByModelId(Xmlid);
                    // A failed lookup leaves the cache null, so the next access tries again.
                    if (m_storeInfo == null)
                        throw new Exception("Can't find GoldPacks.Sub instance for Subscription! Xmlid=" + Xmlid);
                }
                return m_storeInfo;
            }
        }
    }
}
