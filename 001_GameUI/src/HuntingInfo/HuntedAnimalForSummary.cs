/*
 * Decides where the game goes after a hunt ends, and tracks the best medal known per species.
 * Server hunt results are converted into HuntedAnimalForSummary records. handleEndOfHunt then
 * picks one of several screens: the duel result, the album tab of the player profile for newly
 * earned medals, the hunted-animal record screen, or straight back to the next task. The oldMedals
 * map is shared state, seeded from the player's album response and raised whenever new medals are
 * filtered, so a medal is only presented once it beats the best one already known for that
 * species.
 */
using System.Collections.Generic;
using ClientConnection;
using GameStates;
using Items;
using Locations;
using UnityEngine;
using EnumTypes = ClientConnection.EnumTypes;
using ItemRef = Items.ItemRef;

namespace HuntingInfo {
    
    /// <summary>
    /// Client-side summary of one animal from a finished hunt, holding its converted details,
    /// ranking and record enums, and reward items.
    /// </summary>
    public sealed class HuntedAnimalForSummary {
        public int id;
        public HuntedAnimalInfo description;
        public EnumTypes.RankingType[] topResults;
        public EnumTypes.PersonalRecord[] personalRecords;

        public ItemRef[] rewards;
        
        public HuntedAnimalForSummary() {
        }

        /// <summary>
        /// A null rewards array in the message stays null here rather than becoming empty; every
        /// other field is converted through its own fromBackend or enum helper.
        /// </summary>
        public static HuntedAnimalForSummary fromBackend(ClientConnection.HuntedAnimalForSummary msg) {
            ItemRef[] rewards = null;
            if (msg.rewards != null) {
                rewards = new ItemRef[msg.rewards.Length];
                for (var i = 0; i < msg.rewards.Length; ++i) {
                    rewards[i] = ItemRef.fromServer(msg.rewards[i]);
                }
            }
            return new HuntedAnimalForSummary {
                id = msg.id,
                description = HuntedAnimalInfo.fromBackend(msg.description), 
                topResults = Animals.AnimalsUtils.convertTopResultsToEnums(msg.topResults), 
                personalRecords = Animals.AnimalsUtils.convertPersonalRecordsToEnums(msg.personalRecords),
                rewards = rewards
            };
        }
    }

    public static class HuntedAnimalGameFlow {
        /// <summary>
        /// Species list of the latest album request; the response's scores array is matched to it
        /// by count, and each album request overwrites it.
        /// </summary>
        private static List<Animals.Species> m_speciesPointsRequested;
        
        /// <summary>
        /// Best medal known per species, filled from the album response and by fillShieldedAnimals;
        /// comparisons rely on EMedalType being declared in ascending order.
        /// </summary>
        private static Dictionary<Animals.Species, HuntedAnimalInfo.EMedalType> oldMedals = new Dictionary<Animals.Species, HuntedAnimalInfo.EMedalType>();


        /// <summary>
        /// Seeds oldMedals with the local player's album so that later hunts only report medals
        /// that improve on it.
        /// </summary>
        public static void init() {
            sendAlbumRequest(Model.PlayerInfo.Get.profile.PortalId);
        }
        
        /// <summary>
        /// Returns, per species, the animal whose medal beats what oldMedals held, and raises
        /// oldMedals as it goes. Example: oldMedals has deer SILVER and the hunt yields deer
        /// BRONZE, deer GOLD, deer GOLD; the bronze is skipped, the first gold is stored and raises
        /// oldMedals to GOLD, and the second gold is skipped. A call for a later hunt with another
        /// deer gold therefore returns nothing for deer.
        /// </summary>
        private static Dictionary<Animals.Species, HuntedAnimalForSummary> fillShieldedAnimals(List<HuntedAnimalForSummary> animals) {
            var dictionary = new Dictionary<Animals.Species, HuntedAnimalForSummary>();
            foreach (var animal in animals) {
                if (HuntedAnimalInfo.EMedalType.MEDAL_NONE == animal.description.medal) {
                    continue; //won't show on album
                }
                var species = animal.description.animal.Species;
                // Because oldMedals is raised before insertion, a later entry for the same species
                // only gets here with a strictly higher medal.
                if (oldMedals.ContainsKey(species) && oldMedals[species] >= animal.description.medal) {
                    continue; //already have medal better or as same animal
                }
                oldMedals[species] = animal.description.medal;
                
                HuntedAnimalForSummary oldInDict;
                if (dictionary.TryGetValue(species, out oldInDict)) {
                    if (oldInDict.description.medal < animal.description.medal) {
                        dictionary[species] = animal;
                    }
                }
                else {
                    dictionary[species] = animal;
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Checks run in a fixed order, and the first match wins. A missing state is logged. A duel
        /// at this location goes to the duel result. A free hunt in the tutorial region, or a null
        /// animals list, goes straight back to the next task. New medals open the profile album. A
        /// record animal opens the record screen. Anything else returns to the next task. The duel
        /// check comes before the null-animals check, so duel results receive animals even when it
        /// is null.
        /// </summary>
        public static void handleEndOfHunt(LetsHuntState currentState, List<HuntedAnimalForSummary> animals, List<ItemRef> rewards, Location location, EnumTypes.GameMode gameMode, bool showRankingOnFinish = true) {
            if (null == currentState) {
                Log.Error("state is empty!");
                return;
            }

            if (Model.GameContext.Get.duelManager.hasDuel() && Model.GameContext.Get.duelManager.duelInfo.location == location)
            {
                // Unwinds to location choice without its transition before stacking the duel
                // summary on top.
                currentState.popStatesUntil<ChooseLocation>(false);
                currentState.pushState<StateDuelFinished>(new StateDuelFinished.CustomStartParameter{leftPlayerAnimals = animals, leftPlayerRewards = rewards, location = location, gameMode = gameMode,
                                                                                                        showButtonNext = true }, false);
                return;
            }
            
            if (EnumTypes.GameMode.FREEHUNT == gameMode && isTutorialLocation(location)) {
                goToRightState(currentState, location, gameMode);
                return;
            }

            if (null == animals) {
                goToRightState(currentState, location, gameMode);
                return;
            }

            var region = location.Region;
            // Runs even when showRankingOnFinish is false, so oldMedals still records the new
            // medals and they will not be shown after a later hunt.
            var shieldedAnimals = fillShieldedAnimals(animals);
            if (showRankingOnFinish && shieldedAnimals.Count > 0) {
                Gui.ViewPreloader.Get.show();
                // Holds back invasive notifications while waiting for the profile; the matching
                // decrement is in the response callback.
                InvasiveNotifications.InvasiveNotificationsQueue.Get.notificationLock++;
                currentState.pushState<StateWait>();
                Network.AskQuery(new MessageRequestPlayerProfile(Model.PlayerInfo.Get.profile.PortalId, profileParameters => {
                    InvasiveNotifications.InvasiveNotificationsQueue.Get.notificationLock--;
                    // The order matters: drop the wait state, rebuild the stack via
                    // goToRightState, then push the profile on top so that closing it lands on the
                    // next task.
                    currentState.popCurrentState(); //remove StateWait
                    goToRightState(currentState, location, gameMode);
                    currentState.pushState<StateShowPlayerProfile>(new StateShowPlayerProfile.StateStartParameter {
                        profileParameters = profileParameters, activeTab = Gui.ViewPlayerProfileWindow.EActiveTab.ALBUM,
                        shieldedAnimals = shieldedAnimals, region = region
                    });
                }));
                return;
            }

            var animalToShow = Animals.AnimalsUtils.findBestRecordSpecies(animals);
            if (showRankingOnFinish && animalToShow != null) {
                dispatchToShowHuntedAnimal(currentState, animalToShow, location, gameMode);
            } else {
                //continue showing rest..
                goToRightState(currentState, location, gameMode);
            }
        }

        /// <summary>
        /// If the daily quest needs attention, only the return to location choice happens.
        /// Otherwise the stack is popped back to play-mode choice, and for play-location states the
        /// next screen is chosen: adventure prizes first, then a challenge with rewards or one not
        /// yet active, else a new hunt.
        /// </summary>
        private static void goToRightState(LetsHuntState currentState, Location location, EnumTypes.GameMode gameMode) {
            if (Model.GameContext.Get.drawAttentionToDailyQuest()) {
                currentState.popStatesUntil<ChooseLocation>();
                return;
            }
            //return to initial state ("chose play mode")
            currentState.popStatesUntil<StateChoosePlayMode>();

            var state = currentState as AbstractPlayLocationState;
            var challenge = location.getChallenge();
            // Non play-location states stop at play-mode choice with nothing pushed.
            if (null != state) {
                if (state.taskSource() == EnumTypes.ETaskSource.ADVENTURE && location.adventure.hasPrizesToCollect) {
                    goToAdventure(state, location);
                }
                else if (state.taskSource() == EnumTypes.ETaskSource.CHALLENGE && (challenge.hasRewardsToCollect() || challenge.state == EnumTypes.EChallengeState.PRE_ACTIVE)) {
                    // challenge is only read when the task source is CHALLENGE, because the &&
                    // short-circuits before challenge is dereferenced.
                    goToChallenge(state, location);
                }
                else {
                    startRightHunt(state, location, gameMode);
                }
            }
        }

        /// <summary>
        /// With no active adventure task (or no adventure) nothing is pushed. Free hunt, encounter
        /// and boss tasks only start a new hunt in free hunt game mode.
        /// </summary>
        private static void startRightHunt(AbstractPlayLocationState currentState, Location location, EnumTypes.GameMode gameMode) {
            var selectedTaskToExecute = location.adventure != null ? location.adventure.activeTask : null;
            if (null != selectedTaskToExecute) {
                //trigger start of new hunt
                switch (selectedTaskToExecute.taskMode) {
                    case EnumTypes.ETaskMode.FREEHUNT:
                    case EnumTypes.ETaskMode.ENCOUNTER:
                    case EnumTypes.ETaskMode.BOSS:
                        if (EnumTypes.GameMode.FREEHUNT == gameMode) {
                            currentState.pushState<StateDisplayFHStart>(new StartParameterHuntStart {location = location, taskSource = currentState.taskSource()}, false);
                        }
                        break;
                    // Run hunts restart in any game mode, unlike the three modes above.
                    case EnumTypes.ETaskMode.RUNHUNT:
                        currentState.pushState<StateDisplayRHStart>(new StartParameterHuntStart {location = location, taskSource = currentState.taskSource()}, false);
                        break;
                }
            }
        }

        private static void goToAdventure(LetsHuntState state, Location location) {
            state.pushState<StateDisplayAdventure>(new StartParameterAdventure {location = location});
        }

        private static void goToChallenge(LetsHuntState state, Location location) {
            //refresh challenge first
            Network.AskQuery(new MessageChallengeRefresh(delegate { }));
            // The challenge screen is pushed at once, without waiting for the refresh reply, whose
            // callback does nothing.
            state.pushState<StateDisplayChallenge>(new StartParameterChallenge {location = location});
        }

        /// <summary>
        /// Exact, case-sensitive comparison of the region name.
        /// </summary>
        private static bool isTutorialLocation(Location location) {
            return location.Region.Name.Equals("Alaska");
        }

        /// <summary>
        /// Opens the hunted-animal screen for the record animal; continue, return and the ranking's
        /// own continue all lead back through goToRightState.
        /// </summary>
        private static void dispatchToShowHuntedAnimal(LetsHuntState state, HuntedAnimalForSummary recordAnimal, Location location, EnumTypes.GameMode gameMode) {
            var region = location.Region;
            LetsHuntState capturedState = state; //we need to capture state in closure

            var recordBadge = Animals.AnimalsUtils.calculateBadge(recordAnimal);
            // Local fallback only; the screen receives recordBadge itself, which stays null when
            // no record exists.
            var badge = Animals.EBadge.BEST_PERSONAL_EVER;
            if (recordBadge.HasValue) {
                badge = recordBadge.Value;
            }
            else {
                Log.Warning("dispatchToShowHuntedAnimal called for animal without any record (badge will be undefined)");
            }
                        
            //show friends records
            var showFriends = recordBadge.HasValue && (badge == Animals.EBadge.BEST_PERSONAL_EVER || badge == Animals.EBadge.BEST_PERSONAL_MONTHLY);
            // Passed unchanged as the ranking's time filter.
            var filterTime = 0;
            
            var species = recordAnimal.description.animal.Species;
            
            state.pushState<StateShowHuntedAnimal>(new StartParameterStateShowHuntedAnimal {
                scoreValue = recordAnimal.description.points,
                isBoss = recordAnimal.description.animal.isBoss,
                hunted = recordAnimal.description,
                badge = recordBadge,
                recordMonth = Rankings.RankingUtils.getNumForCurrentMonth(), // cant take this from animal.topResults[n].thisMonthIndex because topResults can be always zero when update is done (because rankings are calculated later, asynchronously)
                showShare = true,
                showContinue = true,
                onContinue = () => goToRightState(capturedState, location, gameMode),
                onReturn = () => goToRightState(capturedState, location, gameMode),
                shareText = Model.Common.GetText("window.hunted.animal.ranking").Replace("{animal}", "<color=#f39f00>" + recordAnimal.description.animal.Species.Name + "</color>"),
                onShowRanking = () => {
                    // Boss species open the boss tab. filterCountry is true only for personal-ever
                    // or personal-monthly records.
                    capturedState.pushState<StateAnimalRanking>(new StartParameterBaseStateRanking {
                        eTab = species.hasBosses() ? Gui.ViewRanking.ETab.BOSS : Gui.ViewRanking.ETab.ANIMALS,
                        filterRank = Model.PlayerInfo.Get.rank,
                        filterCountry = showFriends,
                        filterTime = filterTime,
                        regionToShow = region,
                        species = species,
                        showContinue = true,
                        onContinue = () => goToRightState(capturedState, location, gameMode)});
                }
            });
        }
        
        /// <summary>
        /// Builds the album request for the given portal id and keeps its species list, which
        /// onAlbumResponse needs for validation.
        /// </summary>
        public static void sendAlbumRequest(string portalId)
        {
            var rd = PlayerAlbumHelper.createRequestData(portalId);
            // Must be set before the query is sent, since onAlbumResponse reads it to check the
            // reply length.
            m_speciesPointsRequested = rd.speciesPointsRequested;
            Network.AskQuery(new MessagePlayerAlbumRequest(
                rd.request,
                onAlbumResponse));
        }

        private static void onAlbumResponse(PlayerAlbumResponse response)
        {
            // A count mismatch discards the whole response, because scores are matched to
            // requested species by position; oldMedals is left unchanged.
            if (null == response.scores || response.scores.Length != m_speciesPointsRequested.Count)
            {
                Log.Warning("Asked for " + m_speciesPointsRequested.Count + ", got " + (null == response.scores ? 0 : response.scores.Length) + " for album...");
                return;
            }
            for (var i = 0; i < response.scores.Length; ++i)
            {
                // Entries with no hunted animal leave oldMedals as it was for that position.
                if (null != response.scores[i].hunted)
                {
                    var info = HuntedAnimalInfo.fromBackend(response.scores[i].hunted);
                    // If the species is already present, the higher of the two medals is kept.
                    HuntedAnimalInfo.EMedalType known;
                    if (!oldMedals.TryGetValue(info.animal.Species, out known) || known < info.medal) {
                        oldMedals[info.animal.Species] = info.medal;
                    }
                }
            }
        }
    }
}
