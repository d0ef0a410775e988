/*
 * Turns a numeric type key back into one of 366 concrete message types and hands the reading to
 * that type's Read overload. It overrides the deserialization hook of protobuf-net's TypeModel. It
 * receives the key, a value that is cast to the selected type (null is allowed where that type is
 * a reference type) and the ProtoReader, and returns Read's result as a plain object. Keys 0 to
 * 359 select ClientConnection types, and keys 360 to 365 select GoldPacks types plus one
 * SocialConnection.Android type. Any other key returns null. Results are only correct while each
 * case number agrees with the model's own assignment of keys to types.
 */
using System;
using GoldPacks;
using SocialConnection.Android;
using ClientConnection;

public sealed partial class PrecompiledProtos : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// The arguments are used as they arrive. The key picks the case, value is cast to the chosen
    /// type, and source is passed to Read untouched, so the reader's position is whatever the
    /// caller left and whatever Read leaves behind. There is no try block and no check beyond the
    /// cast, so an exception from a cast or from a Read call reaches the caller unchanged.
    /// </summary>
    protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source) {
        // Keys run from 0 to 365 with no gaps and exactly one case each, so a type's key is its
        // position in this list. Inserting a type in the middle renumbers every type after it. The
        // model's type-to-key lookup must shift the same way, or each later key would cast value
        // to the wrong type.
        switch(key) {
            // Worked example, assuming ExceptionReport is a reference type: with key 0 and a null
            // value, the cast yields null and Read gets null plus source. With key 0 and a
            // PingRequest instance, the cast throws InvalidCastException before Read runs, so a
            // key that does not match its value never reaches a Read overload.
            case 0: return Read((global::ClientConnection.ExceptionReport)value, source);
            // The type written in the cast also decides, at compile time, which Read overload is
            // called. The overload is chosen from that static type, not from the runtime type of
            // value, so the cast text alone fixes which reader parses the bytes for key 1.
            case 1: return Read((global::ClientConnection.SetPlayerSettingsRequest)value, source);
            // Read's return value is passed straight back as object without inspection, whether or
            // not it is the same object that came in as value.
            case 2: return Read((global::ClientConnection.InitRequest)value, source);
            case 3: return Read((global::ClientConnection.SetDeferredLinkTrackingParams)value, source);
            // A nested type gets its own key, here 4, one past its container
            // SetDeferredLinkTrackingParams at 3. The global:: prefix and the full nesting path
            // keep it apart from TutorialAction.KeyValue at 319, which has the same short name but
            // its own reader.
            case 4: return Read((global::ClientConnection.SetDeferredLinkTrackingParams.KeyValue)value, source);
            case 5: return Read((global::ClientConnection.PingRequest)value, source);
            case 6: return Read((global::ClientConnection.ModelTimestampRequest)value, source);
            case 7: return Read((global::ClientConnection.TextsRequest)value, source);
            case 8: return Read((global::ClientConnection.CompressedTextsRequest)value, source);
            case 9: return Read((global::ClientConnection.PlayerRequest)value, source);
            case 10: return Read((global::ClientConnection.RegisterFriendsRequest)value, source);
            case 11: return Read((global::ClientConnection.RegionStateRequest)value, source);
            case 12: return Read((global::ClientConnection.EnterLocationRequest)value, source);
            case 13: return Read((global::ClientConnection.SpawnRequest)value, source);
            case 14: return Read((global::ClientConnection.SpawnAnimalRequest)value, source);
            case 15: return Read((global::ClientConnection.DisposeAnimalRequest)value, source);
            case 16: return Read((global::ClientConnection.EventRequest)value, source);
            case 17: return Read((global::ClientConnection.BuyItemRequest)value, source);
            case 18: return Read((global::ClientConnection.UpgradeItemRequest)value, source);
            case 19: return Read((global::ClientConnection.GoldRequest)value, source);
            case 20: return Read((global::ClientConnection.RankingsRequest)value, source);
            case 21: return Read((global::ClientConnection.MapStateRequest)value, source);
            case 22: return Read((global::ClientConnection.RankingScoresRequest)value, source);
            case 23: return Read((global::ClientConnection.MultiRankingRequest)value, source);
            case 24: return Read((global::ClientConnection.PlayerAlbumRequest)value, source);
            // PlayerAlbumResponse at 25 sits directly after PlayerAlbumRequest at 24, but other
            // pairs are far apart: InitRequest is 2 while InitResponse is 55. A key's neighbours
            // say nothing reliable about which type it maps to, so each case has to be read on its
            // own.
            case 25: return Read((global::ClientConnection.PlayerAlbumResponse)value, source);
            case 26: return Read((global::ClientConnection.QuestTimeLimitExceededRequest)value, source);
            case 27: return Read((global::ClientConnection.CancelQuestRequest)value, source);
            case 28: return Read((global::ClientConnection.MoveToQuestRequest)value, source);
            case 29: return Read((global::ClientConnection.SkipQuestRequest)value, source);
            case 30: return Read((global::ClientConnection.ShopRequest)value, source);
            case 31: return Read((global::ClientConnection.InfoSpeciesRequest)value, source);
            case 32: return Read((global::ClientConnection.ProfileRequest)value, source);
            case 33: return Read((global::ClientConnection.RestartRequest)value, source);
            case 34: return Read((global::ClientConnection.BribeRequest)value, source);
            case 35: return Read((global::ClientConnection.SendMessageRequest)value, source);
            // PeekMessagesFromInboxRequest at 36 and RequestPeekMessagesFromMailbox at 266 have
            // similar names but are distinct types with distinct keys. The same holds for
            // MessagesFromInboxResponse at 54 and ResponsePeekMessagesFromMailbox at 269. The key
            // alone decides which of the two layouts the bytes are read as.
            case 36: return Read((global::ClientConnection.PeekMessagesFromInboxRequest)value, source);
            case 37: return Read((global::ClientConnection.DeleteMessagesFromInboxRequest)value, source);
            case 38: return Read((global::ClientConnection.BuyMissingGateItemsRequest)value, source);
            case 39: return Read((global::ClientConnection.UnlockGateRequest)value, source);
            case 40: return Read((global::ClientConnection.ReplenishAmmoRequest)value, source);
            case 41: return Read((global::ClientConnection.RefreshDailyQuestRequest)value, source);
            case 42: return Read((global::ClientConnection.RefreshGiftsRequest)value, source);
            case 43: return Read((global::ClientConnection.GiveGiftRequest)value, source);
            case 44: return Read((global::ClientConnection.NewGiftsRequest)value, source);
            case 45: return Read((global::ClientConnection.PlayerProfileRequest)value, source);
            case 46: return Read((global::ClientConnection.ChatTokenRequest)value, source);
            case 47: return Read((global::ClientConnection.RefreshAchievementsRequest)value, source);
            case 48: return Read((global::ClientConnection.SetCustomNameRequest)value, source);
            case 49: return Read((global::ClientConnection.SocialProfileRequest)value, source);
            case 50: return Read((global::ClientConnection.StartAdventureTaskRequest)value, source);
            case 51: return Read((global::ClientConnection.CollectAdventurePrizesRequest)value, source);
            case 52: return Read((global::ClientConnection.CurrentSubRequest)value, source);
            case 53: return Read((global::ClientConnection.CollectSubRequest)value, source);
            case 54: return Read((global::ClientConnection.MessagesFromInboxResponse)value, source);
            case 55: return Read((global::ClientConnection.InitResponse)value, source);
            // OkayResponse at 56 and ErrorResponse at 57 are ordinary cases. The switch treats
            // neither specially, so an ErrorResponse is returned as a normal object, and nothing
            // here throws because of its content.
            case 56: return Read((global::ClientConnection.OkayResponse)value, source);
            case 57: return Read((global::ClientConnection.ErrorResponse)value, source);
            case 58: return Read((global::ClientConnection.ModelTimestampResponse)value, source);
            case 59: return Read((global::ClientConnection.ExtEvent)value, source);
            case 60: return Read((global::ClientConnection.ExtEventReward)value, source);
            case 61: return Read((global::ClientConnection.ExtEventsStateRequest)value, source);
            case 62: return Read((global::ClientConnection.ExtEventSeen)value, source);
            case 63: return Read((global::ClientConnection.ExtEventsStateResponse)value, source);
            case 64: return Read((global::ClientConnection.ExtEventState)value, source);
            // ExtEventState.Pair at 65 directly follows its container at 64. A nested type is
            // dispatched through its own case like a top-level one: Deserialize(65, ...) reads a
            // lone Pair and Deserialize(64, ...) a whole ExtEventState, and the two never share a
            // case.
            case 65: return Read((global::ClientConnection.ExtEventState.Pair)value, source);
            case 66: return Read((global::ClientConnection.ExtEventUnlocked)value, source);
            case 67: return Read((global::ClientConnection.ExtEventsRankingRequest)value, source);
            case 68: return Read((global::ClientConnection.ExtEventsRankingResponse)value, source);
            case 69: return Read((global::ClientConnection.ExtEventJoin)value, source);
            case 70: return Read((global::ClientConnection.ExtEventClaimReward)value, source);
            case 71: return Read((global::ClientConnection.OfferpackState)value, source);
            case 72: return Read((global::ClientConnection.OfferpackIgnoreLastChance)value, source);
            case 73: return Read((global::ClientConnection.OfferpacksRefresh)value, source);
            case 74: return Read((global::ClientConnection.OfferpacksRefreshResponse)value, source);
            case 75: return Read((global::ClientConnection.OfferpackBuy)value, source);
            case 76: return Read((global::ClientConnection.OfferpackSeen)value, source);
            case 77: return Read((global::ClientConnection.OfferpackOffered)value, source);
            // ModelResponse takes key 78, and its eight nested types fill 79 to 86, ending with
            // the doubly nested Licence.LicenceLevel at 86. Each cast spells the full path, so
            // moving a type into another container changes its cast here even if its key stays the
            // same.
            case 78: return Read((global::ClientConnection.ModelResponse)value, source);
            // ModelResponse.Offerpack at 79 and ResponsePeekMessagesFromMailbox.Message.Offerpack
            // at 275 share a short name, as do ModelResponse.AdReward at 80 and Message.AdReward
            // at 271. Only the qualified path in each cast tells them apart, so a shortened path
            // could bind a key to the other type.
            case 79: return Read((global::ClientConnection.ModelResponse.Offerpack)value, source);
            case 80: return Read((global::ClientConnection.ModelResponse.AdReward)value, source);
            case 81: return Read((global::ClientConnection.ModelResponse.Special)value, source);
            case 82: return Read((global::ClientConnection.ModelResponse.CksumFile)value, source);
            case 83: return Read((global::ClientConnection.ModelResponse.Rank)value, source);
            case 84: return Read((global::ClientConnection.ModelResponse.PerkUpgrade)value, source);
            case 85: return Read((global::ClientConnection.ModelResponse.Licence)value, source);
            case 86: return Read((global::ClientConnection.ModelResponse.Licence.LicenceLevel)value, source);
            // ClientConnection.Sub at 87 is separate from GoldPacks.PC_Model_Reply.GPM_Sub at 365.
            // Each has its own key and its own Read overload, and the switch does not link them.
            case 87: return Read((global::ClientConnection.Sub)value, source);
            case 88: return Read((global::ClientConnection.FeaturesOnOff)value, source);
            // TextsResponse at 89 and CompressedTextsResponse at 91 are separate types, as are
            // TextsRequest at 7 and CompressedTextsRequest at 8. The switch never chooses between
            // plain and compressed forms itself; the key alone selects which reader runs.
            case 89: return Read((global::ClientConnection.TextsResponse)value, source);
            case 90: return Read((global::ClientConnection.TextsResponse.Text)value, source);
            case 91: return Read((global::ClientConnection.CompressedTextsResponse)value, source);
            case 92: return Read((global::ClientConnection.PlayerResponse)value, source);
            case 93: return Read((global::ClientConnection.AdTagLimit)value, source);
            case 94: return Read((global::ClientConnection.LastPlayedInfoMessage)value, source);
            case 95: return Read((global::ClientConnection.ProfilesResponse)value, source);
            case 96: return Read((global::ClientConnection.MapStateResponse)value, source);
            // RegionStateResponse at 97 is followed by its five nested types at 98 to 102, from
            // AttachedPerks to LicenceState. All five keys sit inside the run, so adding a sixth
            // nested type here would move every key from 103 onward.
            case 97: return Read((global::ClientConnection.RegionStateResponse)value, source);
            case 98: return Read((global::ClientConnection.RegionStateResponse.AttachedPerks)value, source);
            case 99: return Read((global::ClientConnection.RegionStateResponse.LocationStateMessage)value, source);
            case 100: return Read((global::ClientConnection.RegionStateResponse.GateStateMessage)value, source);
            case 101: return Read((global::ClientConnection.RegionStateResponse.GateItemMessage)value, source);
            case 102: return Read((global::ClientConnection.RegionStateResponse.LicenceState)value, source);
            case 103: return Read((global::ClientConnection.AdventureStateMessage)value, source);
            case 104: return Read((global::ClientConnection.EnterLocationResponse)value, source);
            case 105: return Read((global::ClientConnection.SingleSpawnMessage)value, source);
            case 106: return Read((global::ClientConnection.SpawnResponse)value, source);
            case 107: return Read((global::ClientConnection.SpawnedAnimal)value, source);
            case 108: return Read((global::ClientConnection.GoldResponse)value, source);
            case 109: return Read((global::ClientConnection.RankingsResponse)value, source);
            case 110: return Read((global::ClientConnection.RankingsResponse.Ranking)value, source);
            // RankingsResponse.Ranking.CustomizedRanking is nested two levels deep and still takes
            // a single flat key, 111. Nesting depth has no effect on dispatch, which only compares
            // the integer.
            case 111: return Read((global::ClientConnection.RankingsResponse.Ranking.CustomizedRanking)value, source);
            case 112: return Read((global::ClientConnection.RankingScoresResponse)value, source);
            case 113: return Read((global::ClientConnection.MultiRankingResponse)value, source);
            case 114: return Read((global::ClientConnection.SpawnAnimalResponse)value, source);
            case 115: return Read((global::ClientConnection.MissionsStateMessage)value, source);
            case 116: return Read((global::ClientConnection.LocationMissionStateMessage)value, source);
            case 117: return Read((global::ClientConnection.MissionStateMessage)value, source);
            case 118: return Read((global::ClientConnection.QuestStateMessage)value, source);
            case 119: return Read((global::ClientConnection.AchievementCategoryStateMessage)value, source);
            case 120: return Read((global::ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement)value, source);
            case 121: return Read((global::ClientConnection.AchievementClaimRewardRequest)value, source);
            case 122: return Read((global::ClientConnection.AchievementClaimRewardResponse)value, source);
            case 123: return Read((global::ClientConnection.ShopResponse)value, source);
            case 124: return Read((global::ClientConnection.ShopResponse.ShopMaincat)value, source);
            case 125: return Read((global::ClientConnection.ShopResponse.ShopMaincat.ShopSubcat)value, source);
            case 126: return Read((global::ClientConnection.InfoSpeciesResponse)value, source);
            case 127: return Read((global::ClientConnection.ShotResponse)value, source);
            case 128: return Read((global::ClientConnection.HuntedAnimalWithIdMessage)value, source);
            case 129: return Read((global::ClientConnection.HuntedAnimalForSummary)value, source);
            case 130: return Read((global::ClientConnection.RefreshDailyQuestResponse)value, source);
            case 131: return Read((global::ClientConnection.RefreshGiftsResponse)value, source);
            case 132: return Read((global::ClientConnection.RefreshGiftsResponse.Gift)value, source);
            case 133: return Read((global::ClientConnection.PlayerProfileResponse)value, source);
            case 134: return Read((global::ClientConnection.ChatTokenResponse)value, source);
            case 135: return Read((global::ClientConnection.ChatTokenResponse.ChatToken)value, source);
            case 136: return Read((global::ClientConnection.RefreshAchievementsResponse)value, source);
            case 137: return Read((global::ClientConnection.SocialProfileResponse)value, source);
            case 138: return Read((global::ClientConnection.SocialProfileResponse.SocialProfile)value, source);
            case 139: return Read((global::ClientConnection.StartAdventureTaskResponse)value, source);
            case 140: return Read((global::ClientConnection.CollectAdventurePrizesResponse)value, source);
            case 141: return Read((global::ClientConnection.CurrentSubResponse)value, source);
            case 142: return Read((global::ClientConnection.LevelUpNotification)value, source);
            case 143: return Read((global::ClientConnection.QuestRewardWithType)value, source);
            case 144: return Read((global::ClientConnection.MissionNotification)value, source);
            case 145: return Read((global::ClientConnection.RankingNotification)value, source);
            case 146: return Read((global::ClientConnection.FeaturesOnOffNotification)value, source);
            case 147: return Read((global::ClientConnection.ChampionshipAdvancementNotification)value, source);
            case 148: return Read((global::ClientConnection.LocationRecordsNotification)value, source);
            case 149: return Read((global::ClientConnection.TournamentAdvancementNotification)value, source);
            case 150: return Read((global::ClientConnection.ItemPackNotification)value, source);
            case 151: return Read((global::ClientConnection.DailyQuestUpdatedNotification)value, source);
            case 152: return Read((global::ClientConnection.AchievementUnlockedNotification)value, source);
            case 153: return Read((global::ClientConnection.InviteReminderNotification)value, source);
            case 154: return Read((global::ClientConnection.AdventureUpdateNotification)value, source);
            case 155: return Read((global::ClientConnection.ChallengeUpdateNotification)value, source);
            case 156: return Read((global::ClientConnection.LicenceUnlockNotification)value, source);
            case 157: return Read((global::ClientConnection.AdRewardNotification)value, source);
            case 158: return Read((global::ClientConnection.SubscriptionNotification)value, source);
            case 159: return Read((global::ClientConnection.LicencesTutorial)value, source);
            case 160: return Read((global::ClientConnection.AdAttempt)value, source);
            // Settings at 161 owns five setting kinds at 162 to 166. Settings.MinMaxSetting at 166
            // is a different type from the top-level MinMaxOptionals, MinMax and MinMaxUInt at 171
            // to 173, so each min/max shape must arrive with the key matching its exact type.
            case 161: return Read((global::ClientConnection.Settings)value, source);
            case 162: return Read((global::ClientConnection.Settings.FloatSetting)value, source);
            case 163: return Read((global::ClientConnection.Settings.IntSetting)value, source);
            // Vector2 and Vector3 are written with global:: and the ClientConnection namespace, so
            // these casts bind to the protocol's own vector types even where another type with the
            // same short name is in scope.
            case 164: return Read((global::ClientConnection.Settings.BoolSetting)value, source);
            case 165: return Read((global::ClientConnection.Settings.StringSetting)value, source);
            case 166: return Read((global::ClientConnection.Settings.MinMaxSetting)value, source);
            case 167: return Read((global::ClientConnection.NotificationMsg)value, source);
            case 168: return Read((global::ClientConnection.Common)value, source);
            case 169: return Read((global::ClientConnection.ItemRef)value, source);
            case 170: return Read((global::ClientConnection.ShopItem)value, source);
            case 171: return Read((global::ClientConnection.MinMaxOptionals)value, source);
            case 172: return Read((global::ClientConnection.MinMax)value, source);
            case 173: return Read((global::ClientConnection.MinMaxUInt)value, source);
            case 174: return Read((global::ClientConnection.Vector2)value, source);
            case 175: return Read((global::ClientConnection.Vector3)value, source);
            case 176: return Read((global::ClientConnection.AssetBundle)value, source);
            case 177: return Read((global::ClientConnection.Species)value, source);
            // Profile at 178 has Short and Full at 179 and 180, and Full's six nested types take
            // 181 to 186. Removing Short would pull each of those later Profile keys, and every
            // key after them, down by one.
            case 178: return Read((global::ClientConnection.Profile)value, source);
            case 179: return Read((global::ClientConnection.Profile.Short)value, source);
            case 180: return Read((global::ClientConnection.Profile.Full)value, source);
            case 181: return Read((global::ClientConnection.Profile.Full.GeneralStats)value, source);
            case 182: return Read((global::ClientConnection.Profile.Full.SpeciesStats)value, source);
            case 183: return Read((global::ClientConnection.Profile.Full.LocationStats)value, source);
            case 184: return Read((global::ClientConnection.Profile.Full.WeaponStats)value, source);
            case 185: return Read((global::ClientConnection.Profile.Full.AnimalStats)value, source);
            case 186: return Read((global::ClientConnection.Profile.Full.Trophy)value, source);
            case 187: return Read((global::ClientConnection.Animal)value, source);
            case 188: return Read((global::ClientConnection.Animal.CommonAnimal)value, source);
            case 189: return Read((global::ClientConnection.Animal.Cervidae)value, source);
            case 190: return Read((global::ClientConnection.Category)value, source);
            // Item at 191 heads the longest nested run. Its fifteen direct nested types and
            // WeaponItem's five own nested types fill 192 to 211, with WeaponItem's children at
            // 195 to 199 placed between WeaponItem at 194 and AmmoItem at 200.
            case 191: return Read((global::ClientConnection.Item)value, source);
            case 192: return Read((global::ClientConnection.Item.CommonItem)value, source);
            case 193: return Read((global::ClientConnection.Item.PackageItem)value, source);
            case 194: return Read((global::ClientConnection.Item.WeaponItem)value, source);
            case 195: return Read((global::ClientConnection.Item.WeaponItem.Range)value, source);
            case 196: return Read((global::ClientConnection.Item.WeaponItem.Damage)value, source);
            case 197: return Read((global::ClientConnection.Item.WeaponItem.Bow)value, source);
            // Item.WeaponItem.Aiming at 198 and the top-level Aiming at 237 are resolved by
            // different paths and call different Read overloads. The key, not the short name,
            // decides which one a value is read as.
            case 198: return Read((global::ClientConnection.Item.WeaponItem.Aiming)value, source);
            case 199: return Read((global::ClientConnection.Item.WeaponItem.Sniper)value, source);
            case 200: return Read((global::ClientConnection.Item.AmmoItem)value, source);
            case 201: return Read((global::ClientConnection.Item.OpticalItem)value, source);
            case 202: return Read((global::ClientConnection.Item.ScopeItem)value, source);
            case 203: return Read((global::ClientConnection.Item.UpgradeItem)value, source);
            case 204: return Read((global::ClientConnection.Item.UpgradableItem)value, source);
            case 205: return Read((global::ClientConnection.Item.EquipmentBuffItem)value, source);
            case 206: return Read((global::ClientConnection.Item.FreeHuntBuffItem)value, source);
            case 207: return Read((global::ClientConnection.Item.ChestItem)value, source);
            case 208: return Read((global::ClientConnection.Item.SilverPackItem)value, source);
            case 209: return Read((global::ClientConnection.Item.PerkItem)value, source);
            case 210: return Read((global::ClientConnection.Item.WeaponPartItem)value, source);
            case 211: return Read((global::ClientConnection.Item.LicenceItem)value, source);
            case 212: return Read((global::ClientConnection.GabrielGraph)value, source);
            case 213: return Read((global::ClientConnection.Vertex3)value, source);
            // GameMap at 214 nests three levels deep. Region is at 215, its IconOnMapInfo and
            // Location are at 216 and 217, and Location's SpawnPoint, WeatherModel and Adventure
            // are at 218 to 220. Each level still maps to exactly one flat key.
            case 214: return Read((global::ClientConnection.GameMap)value, source);
            case 215: return Read((global::ClientConnection.GameMap.Region)value, source);
            case 216: return Read((global::ClientConnection.GameMap.Region.IconOnMapInfo)value, source);
            case 217: return Read((global::ClientConnection.GameMap.Region.Location)value, source);
            case 218: return Read((global::ClientConnection.GameMap.Region.Location.SpawnPoint)value, source);
            case 219: return Read((global::ClientConnection.GameMap.Region.Location.WeatherModel)value, source);
            case 220: return Read((global::ClientConnection.GameMap.Region.Location.Adventure)value, source);
            case 221: return Read((global::ClientConnection.Requirements)value, source);
            case 222: return Read((global::ClientConnection.Requirements.ReqItem)value, source);
            case 223: return Read((global::ClientConnection.Requirements.ReqField)value, source);
            case 224: return Read((global::ClientConnection.Requirements.ReqLicence)value, source);
            case 225: return Read((global::ClientConnection.Mission)value, source);
            case 226: return Read((global::ClientConnection.DailyQuest)value, source);
            // Task at 227 and its seven nested kinds at 228 to 234 each have their own key.
            // Task.RankingPoints at 230 is dispatched exactly like the TaskXxx types around it.
            case 227: return Read((global::ClientConnection.Task)value, source);
            case 228: return Read((global::ClientConnection.Task.TaskAnimal)value, source);
            case 229: return Read((global::ClientConnection.Task.TaskGeneral)value, source);
            case 230: return Read((global::ClientConnection.Task.RankingPoints)value, source);
            case 231: return Read((global::ClientConnection.Task.TaskHunting)value, source);
            case 232: return Read((global::ClientConnection.Task.TaskNoticing)value, source);
            case 233: return Read((global::ClientConnection.Task.TaskDuel)value, source);
            case 234: return Read((global::ClientConnection.Task.TaskCommission)value, source);
            case 235: return Read((global::ClientConnection.Quest)value, source);
            case 236: return Read((global::ClientConnection.Backpack)value, source);
            case 237: return Read((global::ClientConnection.Aiming)value, source);
            case 238: return Read((global::ClientConnection.Level)value, source);
            case 239: return Read((global::ClientConnection.ShotRequest)value, source);
            case 240: return Read((global::ClientConnection.ShotRequest.AnimalHit)value, source);
            case 241: return Read((global::ClientConnection.ShotRequest.AnimalHit.Hunted)value, source);
            case 242: return Read((global::ClientConnection.Use)value, source);
            case 243: return Read((global::ClientConnection.Notice)value, source);
            case 244: return Read((global::ClientConnection.Rewards)value, source);
            case 245: return Read((global::ClientConnection.RewardSet)value, source);
            case 246: return Read((global::ClientConnection.PositionScore)value, source);
            case 247: return Read((global::ClientConnection.HuntedAnimalMessage)value, source);
            case 248: return Read((global::ClientConnection.LocationScoreMessage)value, source);
            case 249: return Read((global::ClientConnection.StatsAction)value, source);
            case 250: return Read((global::ClientConnection.UnlockRef)value, source);
            case 251: return Read((global::ClientConnection.LocationRef)value, source);
            case 252: return Read((global::ClientConnection.AnimalRef)value, source);
            case 253: return Read((global::ClientConnection.PAnimalRef)value, source);
            case 254: return Read((global::ClientConnection.PStarsRef)value, source);
            case 255: return Read((global::ClientConnection.SpawnAnimalRef)value, source);
            case 256: return Read((global::ClientConnection.SpeciesRef)value, source);
            case 257: return Read((global::ClientConnection.Modifiers)value, source);
            case 258: return Read((global::ClientConnection.Modifiers.MltpMod)value, source);
            case 259: return Read((global::ClientConnection.Modifiers.AdditiveMod)value, source);
            case 260: return Read((global::ClientConnection.Modifiers.MltpFieldMod)value, source);
            case 261: return Read((global::ClientConnection.Modifiers.AdditiveFieldMod)value, source);
            case 262: return Read((global::ClientConnection.ReceivedMessage)value, source);
            case 263: return Read((global::ClientConnection.GateItemRequest)value, source);
            case 264: return Read((global::ClientConnection.GateItemResponse)value, source);
            case 265: return Read((global::ClientConnection.UseTicketRequest)value, source);
            case 266: return Read((global::ClientConnection.RequestPeekMessagesFromMailbox)value, source);
            case 267: return Read((global::ClientConnection.RequestDeleteMessagesFromMailbox)value, source);
            case 268: return Read((global::ClientConnection.RequestAcceptMessagesFromMailbox)value, source);
            case 269: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox)value, source);
            // ResponsePeekMessagesFromMailbox.Message at 270 owns the nested types from 271 to
            // 287, with DuelResult.DuelPlayer at 283 one level deeper still. The run is
            // contiguous, so a new Message subtype inserted here would move PurchaseInfo,
            // PurchaseReceived and every later key.
            case 270: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message)value, source);
            case 271: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward)value, source);
            case 272: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward)value, source);
            case 273: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward)value, source);
            case 274: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward)value, source);
            case 275: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack)value, source);
            case 276: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward)value, source);
            case 277: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward)value, source);
            case 278: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward)value, source);
            case 279: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven)value, source);
            case 280: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift)value, source);
            case 281: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened)value, source);
            case 282: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult)value, source);
            case 283: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer)value, source);
            case 284: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward)value, source);
            case 285: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock)value, source);
            case 286: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo)value, source);
            case 287: return Read((global::ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived)value, source);
            case 288: return Read((global::ClientConnection.OwnedCup)value, source);
            case 289: return Read((global::ClientConnection.AchievementCategory)value, source);
            case 290: return Read((global::ClientConnection.RequestChampionshipsInfo)value, source);
            case 291: return Read((global::ClientConnection.ResponseChampionshipsInfo)value, source);
            case 292: return Read((global::ClientConnection.ResponseChampionshipsInfo.Championship)value, source);
            case 293: return Read((global::ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship)value, source);
            // The top-level ChampionshipReward at 294 is not the nested Message.ChampionshipReward
            // at 274. The two casts differ only in their path, and each key must keep its own.
            case 294: return Read((global::ClientConnection.ChampionshipReward)value, source);
            case 295: return Read((global::ClientConnection.RandomReward)value, source);
            case 296: return Read((global::ClientConnection.RequestChampionshipRanking)value, source);
            case 297: return Read((global::ClientConnection.ResponseChampionshipRanking)value, source);
            case 298: return Read((global::ClientConnection.ChampionshipRecord)value, source);
            case 299: return Read((global::ClientConnection.ChampionshipRecord.SpeciesRecord)value, source);
            // ChampionshipRecord at 298 is followed by SpeciesRecord and LocationRecord at 299 and
            // 300, and LocationRecord.MiniTaskState takes 301 before the unrelated
            // RequestPlayerChampionshipRecord at 302.
            case 300: return Read((global::ClientConnection.ChampionshipRecord.LocationRecord)value, source);
            case 301: return Read((global::ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState)value, source);
            case 302: return Read((global::ClientConnection.RequestPlayerChampionshipRecord)value, source);
            case 303: return Read((global::ClientConnection.TaskStateMessage)value, source);
            case 304: return Read((global::ClientConnection.RequestTournamentInfo)value, source);
            case 305: return Read((global::ClientConnection.ResponseTournamentInfo)value, source);
            case 306: return Read((global::ClientConnection.ResponseTournamentInfo.RegionInfo)value, source);
            case 307: return Read((global::ClientConnection.RequestJoinTournament)value, source);
            case 308: return Read((global::ClientConnection.ResponseJoinTournament)value, source);
            case 309: return Read((global::ClientConnection.ActiveTournament)value, source);
            case 310: return Read((global::ClientConnection.YearCups)value, source);
            case 311: return Read((global::ClientConnection.CupDefinition)value, source);
            case 312: return Read((global::ClientConnection.CupBadge)value, source);
            case 313: return Read((global::ClientConnection.CupBadge.SymbolTexture)value, source);
            case 314: return Read((global::ClientConnection.CupMaterials)value, source);
            case 315: return Read((global::ClientConnection.CupMaterials.SymbolMaterial)value, source);
            case 316: return Read((global::ClientConnection.Tutorial)value, source);
            case 317: return Read((global::ClientConnection.TutorialStep)value, source);
            case 318: return Read((global::ClientConnection.TutorialAction)value, source);
            // This KeyValue shares its short name with SetDeferredLinkTrackingParams.KeyValue at
            // 4. The container path in the cast is what keeps key 319 from calling key 4's reader.
            case 319: return Read((global::ClientConnection.TutorialAction.KeyValue)value, source);
            case 320: return Read((global::ClientConnection.SiftPlayersRequest)value, source);
            case 321: return Read((global::ClientConnection.SiftPlayersResponse)value, source);
            case 322: return Read((global::ClientConnection.RequestStateOfTutorials)value, source);
            case 323: return Read((global::ClientConnection.ResponseStateOfTutorials)value, source);
            case 324: return Read((global::ClientConnection.ResponseStateOfTutorials.TutorialState)value, source);
            case 325: return Read((global::ClientConnection.RequestUpdateTutorial)value, source);
            case 326: return Read((global::ClientConnection.GiveTutorialItem)value, source);
            case 327: return Read((global::ClientConnection.RegisterOneSignalId)value, source);
            case 328: return Read((global::ClientConnection.SlowConnectionStats)value, source);
            case 329: return Read((global::ClientConnection.AttachPerk)value, source);
            case 330: return Read((global::ClientConnection.UpgradePerk)value, source);
            case 331: return Read((global::ClientConnection.JoinWeaponParts)value, source);
            case 332: return Read((global::ClientConnection.AttachedPerksUpdate)value, source);
            // DebugCommand at 333 is an unconditional case like any other, so key 333 is
            // dispatched wherever this method runs.
            case 333: return Read((global::ClientConnection.DebugCommand)value, source);
            case 334: return Read((global::ClientConnection.GetGooglePlayGamesBindInfo)value, source);
            case 335: return Read((global::ClientConnection.ResponseGooglePlayGamesBindInfo)value, source);
            case 336: return Read((global::ClientConnection.BindPlayerToGooglePlayGames)value, source);
            case 337: return Read((global::ClientConnection.GetAppleGameCenterBindInfo)value, source);
            case 338: return Read((global::ClientConnection.ResponseAppleGameCenterBindInfo)value, source);
            case 339: return Read((global::ClientConnection.BindPlayerToAppleGameCenter)value, source);
            case 340: return Read((global::ClientConnection.ChallengeRevealTask)value, source);
            case 341: return Read((global::ClientConnection.ChallengeActivateTask)value, source);
            case 342: return Read((global::ClientConnection.ChallengeGetTaskRewards)value, source);
            case 343: return Read((global::ClientConnection.ChallengeGetMilestoneRewards)value, source);
            case 344: return Read((global::ClientConnection.ChallengeSkip)value, source);
            case 345: return Read((global::ClientConnection.ChallengeActivateChallenge)value, source);
            case 346: return Read((global::ClientConnection.ChallengeReactivateChallenge)value, source);
            case 347: return Read((global::ClientConnection.ChallengeRefresh)value, source);
            case 348: return Read((global::ClientConnection.ChallengeRefreshResponse)value, source);
            case 349: return Read((global::ClientConnection.ChallengeState)value, source);
            case 350: return Read((global::ClientConnection.LastSeenAd)value, source);
            case 351: return Read((global::ClientConnection.RequestJoinDuel)value, source);
            case 352: return Read((global::ClientConnection.RequestDuelInfo)value, source);
            case 353: return Read((global::ClientConnection.RequestSetDuelState)value, source);
            // ResponseDuelInfo at 354 has PlayerDescription and HistoryEvent at 355 and 356.
            // ResponseDuelsRange.ShortDuelInfo at 359 is a separate nested type under a different
            // container.
            case 354: return Read((global::ClientConnection.ResponseDuelInfo)value, source);
            case 355: return Read((global::ClientConnection.ResponseDuelInfo.PlayerDescription)value, source);
            case 356: return Read((global::ClientConnection.ResponseDuelInfo.HistoryEvent)value, source);
            case 357: return Read((global::ClientConnection.RequestDuelsRange)value, source);
            case 358: return Read((global::ClientConnection.ResponseDuelsRange)value, source);
            // Key 359 closes the ClientConnection range: each key from 0 to 359 casts to a
            // ClientConnection type, and the namespace changes at the next case.
            case 359: return Read((global::ClientConnection.ResponseDuelsRange.ShortDuelInfo)value, source);
            // From 360 the namespace changes. PC_Model_Reply and PC_Init_Reply take 360 and 361, a
            // SocialConnection.Android type takes 362, and only then do PC_Model_Reply's nested
            // types follow at 363 to 365. So nested types here do not come right after their
            // container.
            case 360: return Read((global::GoldPacks.PC_Model_Reply)value, source);
            case 361: return Read((global::GoldPacks.PC_Init_Reply)value, source);
            // The only SocialConnection.Android type sits at 362 between GoldPacks types, so keys
            // are not grouped by namespace either. A range check on the key could not tell which
            // namespace a type comes from.
            case 362: return Read((global::SocialConnection.Android.PlayerCredentials)value, source);
            case 363: return Read((global::GoldPacks.PC_Model_Reply.GPM_Goldpack)value, source);
            case 364: return Read((global::GoldPacks.PC_Model_Reply.GPM_ItemPack)value, source);
            // Key 365 is the highest one handled. Anything above it, and any negative key, matches
            // no case.
            case 365: return Read((global::GoldPacks.PC_Model_Reply.GPM_Sub)value, source);
        }
        // Reached only when no case matched, for example for key 366 or -1. An unknown key yields
        // null rather than an exception, while a known key with a mismatched value throws at its
        // cast.
        return null;
    }
}
