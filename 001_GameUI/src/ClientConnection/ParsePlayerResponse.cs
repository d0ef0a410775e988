/*
 * Copies a server PlayerResponse into the client's shared singletons: settings, wallet specials,
 * storehouse items, profile, name, level, reward counts, ad limits and rank. Storehouse content
 * and specials are set before the two commit calls. Missions, features and perks are refreshed
 * before the owned-items event goes out, so its listeners see the new state. A null response
 * changes nothing.
 */
using Model;
using SpecialType = Model.SpecialType;
using Items;

namespace ClientConnection
{
    using Decimal = System.Decimal;

    public static class ParsePlayerResponse
    {
        public static void parsePlayerSettings(Settings settings)
        {
            GameSettings.GameSettingsManager.Get.fromServer(settings);
        }

        public static void parse(PlayerResponse msg)
        {
            if (msg != null)
            {
                parsePlayerSettings(msg.settings);
                parsePlayerWallet(msg.wallet);

                Model.PlayerInfo player = Model.PlayerInfo.Get;

                // Pick up:
                player.storehouse.m_storehouse = Items.ItemRef.arrayFromServer(msg.storehouse);

                // Update perks
                Model.Profile.refreshModelProfile( player.profile, msg.profile );
                
                // Set other stats
                player.customName = msg.customName;

                // Update level
                player.expLevel.Num = msg.level.num;
                player.expLevel.NeededExp = msg.level.neededExp;

                // Reward counts are nullable in the message; a missing value leaves the current
                // count as it is.
                if (msg.achievementRewardsNum != null)
                {
                    player.achievementRewardsNum = (int)msg.achievementRewardsNum;
                }
                if (msg.extEventRewardsNum != null)
                {
                    player.extEventsRewardsNum = (int)msg.extEventRewardsNum;
                }

                if (msg.adLimits != null) {
                    foreach (var limit in msg.adLimits) {
                        // Each limit is written by tag, replacing an existing entry; tags absent
                        // from the message keep their old limits.
                        GameContext.Get.adNetwork.limits[limit.tag] = limit.limit;
                    }
                }

                player.rank = msg.rank;

                // Commit changes in storehouse !
                player.storehouse.commitSpecialChange();
                player.storehouse.commitItemsChange();

                if (msg.allowDebugging) {
                    // Debugging is only switched on here, never off.
                    DebugSettings.get.turnOn(true);
                }

                // Update missions !
                if (msg.missions != null)
                {
                    // After missions are converted into the model, a location-state event with no
                    // locations added is dispatched.
                    Extensions.Extensions.ToModel(msg.missions);
                    Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_LocationStateChanged());
                }

                Features.update(msg.features);
                GameContext.Get.perksManager.loadPerks();
                GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_OwnedItemsChanged());
            }
        }

        /// <summary>
        /// Matches each wallet entry against the special item of each SpecialType and stores it
        /// under the first match; entries that match none are ignored. A null wallet leaves the
        /// specials unchanged.
        /// </summary>
        public static void parsePlayerWallet(ItemRef[] wallet)
        {
            if (wallet != null)
            {
                foreach (ItemRef item in wallet)
                {
                    var ref_item = Items.ItemRef.fromServer(item);

                    foreach (SpecialType special_wallet in System.Enum.GetValues(typeof(SpecialType)))
                    {
                        if (ref_item.Item == Items.Item.Special[special_wallet])
                        {
                            PlayerInfo.Get.storehouse.setSpecial(special_wallet, ref_item);
                            break;
                        }
                    }
                }
            }
        }
    }
}
