/*
 * Keeps the client's copy of offer pack models and their timed states and drives showing and
 * buying them. parseModel fills the static models by id; updateStates replaces all states from a
 * server refresh and turns relative seconds into absolute times. checkOutdatedOfferpacks moves
 * states along their timeline and asks the server to refresh when anything changed, and
 * showOfferpackIfNecessary uses it before opening a pack window through the state machine.
 * buyOfferpack checks the pack state and the player's balance, closes the pack locally, then buys
 * through the payment service or the server. Most lookups read states and models directly, so they
 * expect parseModel and updateStates to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClientConnection;
using Payments;
using SimpleStateMachine;

namespace Offerpacks
{
    public class OfferpacksManager
    {
        /// <summary>
        /// Static pack definitions keyed by offerpackId, rebuilt on each parseModel call.
        /// </summary>
        private Dictionary<int, Offerpack> models;
        /// <summary>
        /// Null until the first updateStates; needsRefresh and several getters use this null as the
        /// "no data yet" signal.
        /// </summary>
        private Dictionary<int, OfferpackState> states;
        /// <summary>
        /// Callbacks collected from refresh calls while a request is in flight; cleared after one
        /// response.
        /// </summary>
        private event Action onRefreshResponse;
        /// <summary>
        /// Reset to 0 when a store purchase completes.
        /// </summary>
        public int duringPurchaseOfferpackId;
        public bool showingOfferpackWindow;
        /// <summary>
        /// Set when a store purchase starts.
        /// </summary>
        public bool waitingForItems;
        /// <summary>
        /// Keeps refresh to one request at a time.
        /// </summary>
        private bool refreshInProgress;

        /// <summary>
        /// Lists ACTIVE and LAST_CHANCE packs sorted by model order first, then by seconds left.
        /// Order 2 with 3600 seconds left gives key 20003600, which sorts after any order 1 pack,
        /// as long as the time left stays below 10000000 seconds.
        /// </summary>
        public List<OfferpackState> allOpenStatesSorted()
        {
            if (states == null) return new List<OfferpackState>();
            return states.Values.Where(os =>
                os.state == EOfferpackState.ACTIVE || os.state == EOfferpackState.LAST_CHANCE)
                .OrderBy(os => os.model().order * 10000000 + os.getTimeLeft()).ToList();
        }

        /// <summary>
        /// Keeps the sorted order of allOpenStatesSorted while filtering by licence flag and
        /// LAST_CHANCE state.
        /// </summary>
        public List<OfferpackState> getLastChanceOfferpacks(bool isLicence)
        {
            List<OfferpackState> list = new List<OfferpackState>();
            foreach (OfferpackState os in allOpenStatesSorted())
            {
                if (os.isLicence() != isLicence) continue;
                if (os.state != EOfferpackState.LAST_CHANCE) continue;
                list.Add(os);
            }
            return list;
        }

        public List<OfferpackState> allOpenNonLicenceStates()
        {
            List<OfferpackState> list = new List<OfferpackState>();
            foreach (OfferpackState os in allOpenStatesSorted())
            {
                if (os.isLicence()) continue;
                list.Add(os);
            }
            return list;
        }
        
        /// <summary>
        /// Returns the first licence pack in dictionary order, whatever its state.
        /// </summary>
        public OfferpackState getLicenceOfferpack()
        {
            if (states == null) return null;
            
            foreach (OfferpackState os in states.Values)
            {
                if (os.isLicence()) return os;
            }
            
            return null;
        }

        /// <summary>
        /// For licence packs any state counts; for the others only open ones do.
        /// </summary>
        public bool isAnyAvailable(bool isLicence)
        {
            if (isLicence) return states != null && getLicenceOfferpack() != null;
            return states != null && allOpenNonLicenceStates().Count > 0;
        }

        public bool needsRefresh()
        {
            return states == null;
        }

        /// <summary>
        /// The search starts at -1, so -1 comes back when no pack matches the licence flag. Packs
        /// of any state are compared.
        /// </summary>
        public int getMinTimeOfferpackId(bool isLicence)
        {
            int time = -1;
            int id = -1;

            foreach (OfferpackState os in states.Values)
            {
                if ((time == -1 || os.getTimeLeft() < time) && os.isLicence() == isLicence)
                {
                    time = os.getTimeLeft();
                    id = os.offerpackId;
                }
            }
            
            return id;
        }
        
        /// <summary>
        /// Like getMinTimeOfferpackId but only ACTIVE packs count; returns -1 when none match.
        /// </summary>
        public int getMinSecondsLeft(bool isLicence)
        {
            int time = -1;

            foreach (OfferpackState os in states.Values)
            {
                if ((time == -1 || os.getTimeLeft() < time) && os.isLicence() == isLicence && os.state == EOfferpackState.ACTIVE)
                {
                    time = os.getTimeLeft();
                }
            }

            return time;
        }
        
        /// <summary>
        /// An expired ACTIVE pack goes to CLOSED when last chance is not allowed, else to
        /// LAST_CHANCE with the player notified. A BEFORE_ACTIVATION pack whose start time has
        /// passed becomes ACTIVE. The two checks are separate, so a pack moves at most one step per
        /// call.
        /// </summary>
        public void checkOutdatedOfferpacks()
        {
            if (states == null) return;

            bool needsRefresh = false;
            foreach (OfferpackState os in states.Values)
            {
                if (os.state == EOfferpackState.ACTIVE && os.getTimeLeft() <= 0)
                {
                    if (os.lastChanceNotPossible)
                    {
                        os.state = EOfferpackState.CLOSED;
                    }
                    else
                    {
                        os.state = EOfferpackState.LAST_CHANCE;
                        os.notifyPlayer = true;
                    }

                    needsRefresh = true;
                }

                if (os.state == EOfferpackState.BEFORE_ACTIVATION && os.timeToActive() <= 0)
                {
                    os.state = EOfferpackState.ACTIVE;
                    needsRefresh = true;
                }
            }

            if (needsRefresh)
            {
                // One refresh per pass, however many packs changed.
                refresh();
            }
        }

        public Offerpack getModel(int offerpackId)
        {
            return models[offerpackId];
        }

        /// <summary>
        /// Returns null for an unknown id instead of throwing, unlike getModel.
        /// </summary>
        public OfferpackState getState(int offerpackId)
        {
            OfferpackState state;
            states.TryGetValue(offerpackId, out state);
            return state;
        }

        /// <summary>
        /// Only packs with a real price are opened automatically, and not while a pack window is
        /// already shown; the server is told the pack was offered.
        /// </summary>
        public bool showOfferpackIfNecessary()
        {
            if (states != null)
            {
                checkOutdatedOfferpacks();
            }

            OfferpackState os = getOfferpackWithNotification(true);
            
            if (os != null && !showingOfferpackWindow)
            {
                showOfferpack(os.offerpackId);
                Network.AskQuery(new MessageOfferpackOffered(os.offerpackId));
                return true;
            }

            return false;
        }

        public void pushState<T>(StartParameter parameter = null, bool permanent = false) where T : State
        {
            StateMachine.Get.dispatchTransition(typeof(T), StateMachine.ECommandMode.PUSH, parameter, permanent);
        }

        public void popCurrentState(bool permanent = false)
        {
            StateMachine.Get.dispatchTransition(null, StateMachine.ECommandMode.POP, null, permanent);
        }

        /// <summary>
        /// Clears the flag locally at once so the same pack is not shown again before the server
        /// answers.
        /// </summary>
        public void offerpackSeen(int offerpackId)
        {
            OfferpackState os = getState(offerpackId);
            os.notifyPlayer = false;
            Network.AskQuery(new MessageOfferpackSeen(offerpackId));
        }

        /// <summary>
        /// The model's window name picks the screen: "licence" opens the starter pack state,
        /// anything else the offer pack list.
        /// </summary>
        public void showOfferpack(int offerpackId) {
            Offerpack os = getModel(offerpackId);
            OfferpackState state = getState(offerpackId);
            
            if (state.notifyPlayer)
            {
                offerpackSeen(offerpackId);
            }

            Model.GameContext.Get.offerpacksManager.showingOfferpackWindow = true;
            if (os.window == "licence")
            {
                this.pushState<GameStates.StateDisplayStarterPack>(new GameStates.StateParameterDisplayStarterPack {offerpack = state});
            }
            else
            {
                this.pushState<GameStates.StateDisplayOfferpacks>(new GameStates.StateParameterDisplayOfferpacks {offerpackId = offerpackId});
            }
        }

        /// <summary>
        /// Closes the pack locally before any purchase result arrives.
        /// </summary>
        public void markAsBought(int offerpackId)
        {
            getState(offerpackId).state = EOfferpackState.CLOSED;
        }

        /// <summary>
        /// Counts only open non-licence packs that still want to notify the player.
        /// </summary>
        public int countNotifications()
        {
            if (states != null)
            {
                int count = 0;
                foreach (OfferpackState os in states.Values)
                {
                    if (os.notifyPlayer && !os.isLicence())
                    {
                        if (os.state == EOfferpackState.ACTIVE || os.state == EOfferpackState.LAST_CHANCE) ++count;
                    }
                }
                return count;
            }
            return 0;
        }

        /// <summary>
        /// isRealPrice true matches packs with baseStorePrice above 0, false matches packs priced
        /// at 0 or less. Returns the first match in dictionary order.
        /// </summary>
        public OfferpackState getOfferpackWithNotification(bool isRealPrice)
        {
            if (states != null)
            {
                foreach (OfferpackState os in states.Values)
                {
                    if (os.notifyPlayer && (isRealPrice != (os.model().baseStorePrice <= 0f)))
                    {
                        return os;
                    }
                }
            }

            return null;
        }

        public void parseModel(ClientConnection.ModelResponse.Offerpack[] offerpacks)
        {
            models = new Dictionary<int, Offerpack>();
            foreach (ClientConnection.ModelResponse.Offerpack os in offerpacks)
            {
                Offerpack momo = new Offerpack(os);
                models[momo.offerpackId] = momo;
            }
        }

        /// <summary>
        /// Every earlier state is dropped, so packs missing from the message disappear. Times
        /// become absolute: with now 1000 and secondsToClose 300 the close time is 1300.
        /// </summary>
        public void updateStates(ClientConnection.OfferpacksRefreshResponse msg)
        {
            if (states == null)
            {
                states = new Dictionary<int, OfferpackState>();
            }
            
            states.Clear();
            
            if (msg.offerpacks != null)
            {
                int now = BasicTypes.TimeStamp.getNowUTS();
                foreach (ClientConnection.OfferpackState os in msg.offerpacks)
                {
                    OfferpackState stostate = new OfferpackState(os.offerpackId, now + os.secondsToActive, now + os.secondsToClose, os.state, os.notifyPlayer, os.lastChanceNotPossible);
                    states[os.offerpackId] = stostate;
                }    
            }
        }

        /// <summary>
        /// Returns true when a purchase has been started and false when the pack is not open or the
        /// player lacks currency.
        /// </summary>
        public bool buyOfferpack(int offerpackId, Action onComplete = null)
        {
            Offerpack os = getModel(offerpackId);
            
            EOfferpackState state = getState(offerpackId).state;
            
            if (state != EOfferpackState.ACTIVE && state != EOfferpackState.LAST_CHANCE)
            {
                return false;
            }

            // Store purchases close the pack and set waitingForItems before the store answers; the
            // completion callback then opens the purchase-complete state.
            if (os.isRealCurrency() || os.isWeapon())
            {
                markAsBought(offerpackId);
                waitingForItems = true;
                LHPayments.Get.PurchaseProduct(os.storeIdPlusTier(), delegate()
                {
                    this.pushState<GameStates.StatePurchaseComplete>();
                    duringPurchaseOfferpackId = 0;

                    if (onComplete != null)
                    {
                        onComplete();
                    }
                });

                return true;
            }

            // Packs that are neither real currency nor soft currency are priced in gold. A short
            // balance opens the matching buy-currency screen and leaves the pack open.
            if (os.isSoftCurrency())
            {
                if (os.softPrice > Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.SILVER))
                {
                    this.pushState<GameStates.StateDisplayBuySilver>();
                    return false;
                }
            }
            else
            {
                if (os.hardPrice > Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.GOLD))
                {
                    this.pushState<GameStates.StateDisplayBuyGold>();
                    return false;
                }
            }

            markAsBought(offerpackId);
            
            // The wait state is pushed before the request and popped in its callback, so the
            // screen is blocked until the server answers; player data is then requested again.
            this.pushState<GameStates.StateWait>();
            Network.AskQuery(new MessageOfferpackBuy(offerpackId, delegate()
            {
                this.popCurrentState();
                
                if (onComplete != null) 
                {
                    onComplete();
                }
                
                Network.AskQuery(new MessagePlayer(delegate(PlayerResponse msg) {}));
            }));
            
            return true;
        }

        /// <summary>
        /// Calls made while a request is in flight only add their callback. Two calls before the
        /// answer give one request, and both callbacks run once when it returns.
        /// </summary>
        public void refresh(Action onResponse = null)
        {
            if (onResponse != null)
            {
                onRefreshResponse += onResponse;
            }

            if (!refreshInProgress)
            {
                refreshInProgress = true;
                Network.AskQuery(new MessageOfferpacksRefresh(delegate()
                {
                    refreshInProgress = false;

                    if (onRefreshResponse != null)
                    {
                        onRefreshResponse();
                        onRefreshResponse = null;
                    }
                }));
            }
        }
    }
}
