/*
 * Writes a protocol buffer message for any of 366 types by turning an integer type key into a
 * strongly typed Write call. PrecompiledProtos derives from protobuf-net's TypeModel, and this
 * Serialize override gets a type key, the boxed value and the ProtoWriter to emit into. The switch
 * casts the value to the type paired with that key, passes it to the Write overload for that type,
 * and returns at once. Keys run from 0 to 365 with no gaps. The number in each case must stay
 * paired with its type in any other code that assigns or reads these same keys.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PrecompiledProtos : TypeModel {
	/// <summary>
	/// Being protected, this is reached through the TypeModel base class, not called directly by
	/// outside code, and the key arrives already chosen for the value. Nothing here compares the
	/// key with value.GetType(), so the cast in the matching case is the only check that the two
	/// agree. The writer is passed unchanged to the typed Write, which does all the emitting.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter writer) {
		// There is no default branch. A key outside 0 to 365, such as -1 or 366, matches no case,
		// so the method returns having written nothing and thrown nothing, and a bad key shows up
		// only as missing output. Every case ends in return, so at most one Write runs per call.
		switch(key) {
			// Every case follows the same pattern. The cast fixes the static type, and that static
			// type decides at compile time which Write overload binds. If value has a different
			// runtime type, for example a PingRequest passed with key 0, the cast throws
			// InvalidCastException before Write starts, so nothing from this call reaches the
			// writer.
			case 0: Write((ClientConnection.ExceptionReport) value, writer); return;
			case 1: Write((ClientConnection.SetPlayerSettingsRequest) value, writer); return;
			case 2: Write((ClientConnection.InitRequest) value, writer); return;
			case 3: Write((ClientConnection.SetDeferredLinkTrackingParams) value, writer); return;
			// The nested KeyValue at 4 is a separate type from SetDeferredLinkTrackingParams at 3,
			// so it has its own key. Passing a KeyValue under key 3 fails the cast unless KeyValue
			// derives from its outer type.
			case 4: Write((ClientConnection.SetDeferredLinkTrackingParams.KeyValue) value, writer); return;
			case 5: Write((ClientConnection.PingRequest) value, writer); return;
			case 6: Write((ClientConnection.ModelTimestampRequest) value, writer); return;
			case 7: Write((ClientConnection.TextsRequest) value, writer); return;
			case 8: Write((ClientConnection.CompressedTextsRequest) value, writer); return;
			case 9: Write((ClientConnection.PlayerRequest) value, writer); return;
			case 10: Write((ClientConnection.RegisterFriendsRequest) value, writer); return;
			case 11: Write((ClientConnection.RegionStateRequest) value, writer); return;
			case 12: Write((ClientConnection.EnterLocationRequest) value, writer); return;
			case 13: Write((ClientConnection.SpawnRequest) value, writer); return;
			case 14: Write((ClientConnection.SpawnAnimalRequest) value, writer); return;
			case 15: Write((ClientConnection.DisposeAnimalRequest) value, writer); return;
			case 16: Write((ClientConnection.EventRequest) value, writer); return;
			case 17: Write((ClientConnection.BuyItemRequest) value, writer); return;
			case 18: Write((ClientConnection.UpgradeItemRequest) value, writer); return;
			case 19: Write((ClientConnection.GoldRequest) value, writer); return;
			case 20: Write((ClientConnection.RankingsRequest) value, writer); return;
			case 21: Write((ClientConnection.MapStateRequest) value, writer); return;
			case 22: Write((ClientConnection.RankingScoresRequest) value, writer); return;
			case 23: Write((ClientConnection.MultiRankingRequest) value, writer); return;
			case 24: Write((ClientConnection.PlayerAlbumRequest) value, writer); return;
			// PlayerAlbumResponse sits at 25 among types named as requests, and
			// MessagesFromInboxResponse sits at 54. Keys are therefore not grouped into request
			// and response ranges, and a message's role cannot be inferred from where its key
			// falls.
			case 25: Write((ClientConnection.PlayerAlbumResponse) value, writer); return;
			case 26: Write((ClientConnection.QuestTimeLimitExceededRequest) value, writer); return;
			case 27: Write((ClientConnection.CancelQuestRequest) value, writer); return;
			case 28: Write((ClientConnection.MoveToQuestRequest) value, writer); return;
			case 29: Write((ClientConnection.SkipQuestRequest) value, writer); return;
			case 30: Write((ClientConnection.ShopRequest) value, writer); return;
			case 31: Write((ClientConnection.InfoSpeciesRequest) value, writer); return;
			case 32: Write((ClientConnection.ProfileRequest) value, writer); return;
			case 33: Write((ClientConnection.RestartRequest) value, writer); return;
			case 34: Write((ClientConnection.BribeRequest) value, writer); return;
			case 35: Write((ClientConnection.SendMessageRequest) value, writer); return;
			case 36: Write((ClientConnection.PeekMessagesFromInboxRequest) value, writer); return;
			case 37: Write((ClientConnection.DeleteMessagesFromInboxRequest) value, writer); return;
			case 38: Write((ClientConnection.BuyMissingGateItemsRequest) value, writer); return;
			case 39: Write((ClientConnection.UnlockGateRequest) value, writer); return;
			case 40: Write((ClientConnection.ReplenishAmmoRequest) value, writer); return;
			case 41: Write((ClientConnection.RefreshDailyQuestRequest) value, writer); return;
			case 42: Write((ClientConnection.RefreshGiftsRequest) value, writer); return;
			case 43: Write((ClientConnection.GiveGiftRequest) value, writer); return;
			case 44: Write((ClientConnection.NewGiftsRequest) value, writer); return;
			case 45: Write((ClientConnection.PlayerProfileRequest) value, writer); return;
			case 46: Write((ClientConnection.ChatTokenRequest) value, writer); return;
			case 47: Write((ClientConnection.RefreshAchievementsRequest) value, writer); return;
			case 48: Write((ClientConnection.SetCustomNameRequest) value, writer); return;
			case 49: Write((ClientConnection.SocialProfileRequest) value, writer); return;
			case 50: Write((ClientConnection.StartAdventureTaskRequest) value, writer); return;
			case 51: Write((ClientConnection.CollectAdventurePrizesRequest) value, writer); return;
			case 52: Write((ClientConnection.CurrentSubRequest) value, writer); return;
			case 53: Write((ClientConnection.CollectSubRequest) value, writer); return;
			case 54: Write((ClientConnection.MessagesFromInboxResponse) value, writer); return;
			case 55: Write((ClientConnection.InitResponse) value, writer); return;
			case 56: Write((ClientConnection.OkayResponse) value, writer); return;
			case 57: Write((ClientConnection.ErrorResponse) value, writer); return;
			case 58: Write((ClientConnection.ModelTimestampResponse) value, writer); return;
			// ExtEvent at 59 begins a run of related types that ends at 70. ExtEventState.Pair at
			// 65 is nested inside ExtEventState at 64 and, like every nested type here, is
			// dispatched by its own key, not through its outer type.
			case 59: Write((ClientConnection.ExtEvent) value, writer); return;
			case 60: Write((ClientConnection.ExtEventReward) value, writer); return;
			case 61: Write((ClientConnection.ExtEventsStateRequest) value, writer); return;
			case 62: Write((ClientConnection.ExtEventSeen) value, writer); return;
			case 63: Write((ClientConnection.ExtEventsStateResponse) value, writer); return;
			case 64: Write((ClientConnection.ExtEventState) value, writer); return;
			case 65: Write((ClientConnection.ExtEventState.Pair) value, writer); return;
			case 66: Write((ClientConnection.ExtEventUnlocked) value, writer); return;
			case 67: Write((ClientConnection.ExtEventsRankingRequest) value, writer); return;
			case 68: Write((ClientConnection.ExtEventsRankingResponse) value, writer); return;
			case 69: Write((ClientConnection.ExtEventJoin) value, writer); return;
			case 70: Write((ClientConnection.ExtEventClaimReward) value, writer); return;
			case 71: Write((ClientConnection.OfferpackState) value, writer); return;
			case 72: Write((ClientConnection.OfferpackIgnoreLastChance) value, writer); return;
			case 73: Write((ClientConnection.OfferpacksRefresh) value, writer); return;
			case 74: Write((ClientConnection.OfferpacksRefreshResponse) value, writer); return;
			case 75: Write((ClientConnection.OfferpackBuy) value, writer); return;
			case 76: Write((ClientConnection.OfferpackSeen) value, writer); return;
			case 77: Write((ClientConnection.OfferpackOffered) value, writer); return;
			// ModelResponse at 78 is followed by its nested types at 79 to 86, including the
			// doubly nested Licence.LicenceLevel at 86. How deep a type is nested makes no
			// difference to dispatch: each level has its own key and its own cast.
			case 78: Write((ClientConnection.ModelResponse) value, writer); return;
			case 79: Write((ClientConnection.ModelResponse.Offerpack) value, writer); return;
			// ModelResponse.AdReward at 80 and ResponsePeekMessagesFromMailbox.Message.AdReward at
			// 271 share a short name but are different types with different keys. Only the full
			// qualified name in each cast tells them apart. If the two names were swapped between
			// their cases, the code would still compile, because both casts and both overloads
			// exist. Each key would then throw InvalidCastException at run time instead.
			case 80: Write((ClientConnection.ModelResponse.AdReward) value, writer); return;
			case 81: Write((ClientConnection.ModelResponse.Special) value, writer); return;
			case 82: Write((ClientConnection.ModelResponse.CksumFile) value, writer); return;
			case 83: Write((ClientConnection.ModelResponse.Rank) value, writer); return;
			case 84: Write((ClientConnection.ModelResponse.PerkUpgrade) value, writer); return;
			case 85: Write((ClientConnection.ModelResponse.Licence) value, writer); return;
			case 86: Write((ClientConnection.ModelResponse.Licence.LicenceLevel) value, writer); return;
			case 87: Write((ClientConnection.Sub) value, writer); return;
			case 88: Write((ClientConnection.FeaturesOnOff) value, writer); return;
			case 89: Write((ClientConnection.TextsResponse) value, writer); return;
			case 90: Write((ClientConnection.TextsResponse.Text) value, writer); return;
			case 91: Write((ClientConnection.CompressedTextsResponse) value, writer); return;
			case 92: Write((ClientConnection.PlayerResponse) value, writer); return;
			case 93: Write((ClientConnection.AdTagLimit) value, writer); return;
			case 94: Write((ClientConnection.LastPlayedInfoMessage) value, writer); return;
			case 95: Write((ClientConnection.ProfilesResponse) value, writer); return;
			case 96: Write((ClientConnection.MapStateResponse) value, writer); return;
			case 97: Write((ClientConnection.RegionStateResponse) value, writer); return;
			case 98: Write((ClientConnection.RegionStateResponse.AttachedPerks) value, writer); return;
			case 99: Write((ClientConnection.RegionStateResponse.LocationStateMessage) value, writer); return;
			case 100: Write((ClientConnection.RegionStateResponse.GateStateMessage) value, writer); return;
			case 101: Write((ClientConnection.RegionStateResponse.GateItemMessage) value, writer); return;
			case 102: Write((ClientConnection.RegionStateResponse.LicenceState) value, writer); return;
			case 103: Write((ClientConnection.AdventureStateMessage) value, writer); return;
			case 104: Write((ClientConnection.EnterLocationResponse) value, writer); return;
			case 105: Write((ClientConnection.SingleSpawnMessage) value, writer); return;
			case 106: Write((ClientConnection.SpawnResponse) value, writer); return;
			case 107: Write((ClientConnection.SpawnedAnimal) value, writer); return;
			case 108: Write((ClientConnection.GoldResponse) value, writer); return;
			case 109: Write((ClientConnection.RankingsResponse) value, writer); return;
			case 110: Write((ClientConnection.RankingsResponse.Ranking) value, writer); return;
			// CustomizedRanking at 111 is nested inside RankingsResponse.Ranking at 110, which is
			// nested inside RankingsResponse at 109. Each of the three is written through its own
			// key.
			case 111: Write((ClientConnection.RankingsResponse.Ranking.CustomizedRanking) value, writer); return;
			case 112: Write((ClientConnection.RankingScoresResponse) value, writer); return;
			case 113: Write((ClientConnection.MultiRankingResponse) value, writer); return;
			case 114: Write((ClientConnection.SpawnAnimalResponse) value, writer); return;
			case 115: Write((ClientConnection.MissionsStateMessage) value, writer); return;
			case 116: Write((ClientConnection.LocationMissionStateMessage) value, writer); return;
			case 117: Write((ClientConnection.MissionStateMessage) value, writer); return;
			case 118: Write((ClientConnection.QuestStateMessage) value, writer); return;
			case 119: Write((ClientConnection.AchievementCategoryStateMessage) value, writer); return;
			case 120: Write((ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement) value, writer); return;
			case 121: Write((ClientConnection.AchievementClaimRewardRequest) value, writer); return;
			case 122: Write((ClientConnection.AchievementClaimRewardResponse) value, writer); return;
			case 123: Write((ClientConnection.ShopResponse) value, writer); return;
			case 124: Write((ClientConnection.ShopResponse.ShopMaincat) value, writer); return;
			case 125: Write((ClientConnection.ShopResponse.ShopMaincat.ShopSubcat) value, writer); return;
			case 126: Write((ClientConnection.InfoSpeciesResponse) value, writer); return;
			case 127: Write((ClientConnection.ShotResponse) value, writer); return;
			case 128: Write((ClientConnection.HuntedAnimalWithIdMessage) value, writer); return;
			case 129: Write((ClientConnection.HuntedAnimalForSummary) value, writer); return;
			case 130: Write((ClientConnection.RefreshDailyQuestResponse) value, writer); return;
			case 131: Write((ClientConnection.RefreshGiftsResponse) value, writer); return;
			case 132: Write((ClientConnection.RefreshGiftsResponse.Gift) value, writer); return;
			case 133: Write((ClientConnection.PlayerProfileResponse) value, writer); return;
			case 134: Write((ClientConnection.ChatTokenResponse) value, writer); return;
			case 135: Write((ClientConnection.ChatTokenResponse.ChatToken) value, writer); return;
			case 136: Write((ClientConnection.RefreshAchievementsResponse) value, writer); return;
			case 137: Write((ClientConnection.SocialProfileResponse) value, writer); return;
			case 138: Write((ClientConnection.SocialProfileResponse.SocialProfile) value, writer); return;
			case 139: Write((ClientConnection.StartAdventureTaskResponse) value, writer); return;
			case 140: Write((ClientConnection.CollectAdventurePrizesResponse) value, writer); return;
			case 141: Write((ClientConnection.CurrentSubResponse) value, writer); return;
			case 142: Write((ClientConnection.LevelUpNotification) value, writer); return;
			case 143: Write((ClientConnection.QuestRewardWithType) value, writer); return;
			case 144: Write((ClientConnection.MissionNotification) value, writer); return;
			case 145: Write((ClientConnection.RankingNotification) value, writer); return;
			case 146: Write((ClientConnection.FeaturesOnOffNotification) value, writer); return;
			case 147: Write((ClientConnection.ChampionshipAdvancementNotification) value, writer); return;
			case 148: Write((ClientConnection.LocationRecordsNotification) value, writer); return;
			case 149: Write((ClientConnection.TournamentAdvancementNotification) value, writer); return;
			case 150: Write((ClientConnection.ItemPackNotification) value, writer); return;
			case 151: Write((ClientConnection.DailyQuestUpdatedNotification) value, writer); return;
			case 152: Write((ClientConnection.AchievementUnlockedNotification) value, writer); return;
			case 153: Write((ClientConnection.InviteReminderNotification) value, writer); return;
			case 154: Write((ClientConnection.AdventureUpdateNotification) value, writer); return;
			case 155: Write((ClientConnection.ChallengeUpdateNotification) value, writer); return;
			case 156: Write((ClientConnection.LicenceUnlockNotification) value, writer); return;
			case 157: Write((ClientConnection.AdRewardNotification) value, writer); return;
			case 158: Write((ClientConnection.SubscriptionNotification) value, writer); return;
			case 159: Write((ClientConnection.LicencesTutorial) value, writer); return;
			case 160: Write((ClientConnection.AdAttempt) value, writer); return;
			case 161: Write((ClientConnection.Settings) value, writer); return;
			case 162: Write((ClientConnection.Settings.FloatSetting) value, writer); return;
			case 163: Write((ClientConnection.Settings.IntSetting) value, writer); return;
			case 164: Write((ClientConnection.Settings.BoolSetting) value, writer); return;
			case 165: Write((ClientConnection.Settings.StringSetting) value, writer); return;
			// Vector2 and Vector3 are qualified with ClientConnection, as is every type in this
			// range. The cast therefore names these types and not some other type of the same name
			// brought in by a using directive.
			case 166: Write((ClientConnection.Settings.MinMaxSetting) value, writer); return;
			case 167: Write((ClientConnection.NotificationMsg) value, writer); return;
			case 168: Write((ClientConnection.Common) value, writer); return;
			case 169: Write((ClientConnection.ItemRef) value, writer); return;
			case 170: Write((ClientConnection.ShopItem) value, writer); return;
			case 171: Write((ClientConnection.MinMaxOptionals) value, writer); return;
			case 172: Write((ClientConnection.MinMax) value, writer); return;
			case 173: Write((ClientConnection.MinMaxUInt) value, writer); return;
			case 174: Write((ClientConnection.Vector2) value, writer); return;
			case 175: Write((ClientConnection.Vector3) value, writer); return;
			case 176: Write((ClientConnection.AssetBundle) value, writer); return;
			case 177: Write((ClientConnection.Species) value, writer); return;
			case 178: Write((ClientConnection.Profile) value, writer); return;
			// Profile at 178 is followed by Short and Full at 179 and 180. Full's nested
			// statistics and trophy types take 181 to 186, so the whole Profile group fills nine
			// consecutive keys.
			case 179: Write((ClientConnection.Profile.Short) value, writer); return;
			case 180: Write((ClientConnection.Profile.Full) value, writer); return;
			case 181: Write((ClientConnection.Profile.Full.GeneralStats) value, writer); return;
			case 182: Write((ClientConnection.Profile.Full.SpeciesStats) value, writer); return;
			case 183: Write((ClientConnection.Profile.Full.LocationStats) value, writer); return;
			case 184: Write((ClientConnection.Profile.Full.WeaponStats) value, writer); return;
			case 185: Write((ClientConnection.Profile.Full.AnimalStats) value, writer); return;
			case 186: Write((ClientConnection.Profile.Full.Trophy) value, writer); return;
			// Animal at 187 is followed by its two nested kinds, CommonAnimal at 188 and Cervidae
			// at 189. These cases cast to the nested type, so an Animal value passed with key 188
			// or 189 throws unless its runtime type matches.
			case 187: Write((ClientConnection.Animal) value, writer); return;
			case 188: Write((ClientConnection.Animal.CommonAnimal) value, writer); return;
			case 189: Write((ClientConnection.Animal.Cervidae) value, writer); return;
			case 190: Write((ClientConnection.Category) value, writer); return;
			// Item at 191 is followed by twenty nested item kinds at 192 to 211, each with its own
			// key. The Write that runs is the one bound to the cast type. If one of these types
			// derived from another and its own overload were removed, the call would bind to the
			// base type's overload without a compile error, and would write only what that
			// overload writes.
			case 191: Write((ClientConnection.Item) value, writer); return;
			case 192: Write((ClientConnection.Item.CommonItem) value, writer); return;
			case 193: Write((ClientConnection.Item.PackageItem) value, writer); return;
			case 194: Write((ClientConnection.Item.WeaponItem) value, writer); return;
			case 195: Write((ClientConnection.Item.WeaponItem.Range) value, writer); return;
			case 196: Write((ClientConnection.Item.WeaponItem.Damage) value, writer); return;
			case 197: Write((ClientConnection.Item.WeaponItem.Bow) value, writer); return;
			// Item.WeaponItem.Aiming at 198 is a different type from ClientConnection.Aiming at
			// 237. Their keys are not interchangeable, and a value of one passed under the other's
			// key fails its cast.
			case 198: Write((ClientConnection.Item.WeaponItem.Aiming) value, writer); return;
			case 199: Write((ClientConnection.Item.WeaponItem.Sniper) value, writer); return;
			case 200: Write((ClientConnection.Item.AmmoItem) value, writer); return;
			case 201: Write((ClientConnection.Item.OpticalItem) value, writer); return;
			case 202: Write((ClientConnection.Item.ScopeItem) value, writer); return;
			case 203: Write((ClientConnection.Item.UpgradeItem) value, writer); return;
			case 204: Write((ClientConnection.Item.UpgradableItem) value, writer); return;
			case 205: Write((ClientConnection.Item.EquipmentBuffItem) value, writer); return;
			case 206: Write((ClientConnection.Item.FreeHuntBuffItem) value, writer); return;
			case 207: Write((ClientConnection.Item.ChestItem) value, writer); return;
			case 208: Write((ClientConnection.Item.SilverPackItem) value, writer); return;
			case 209: Write((ClientConnection.Item.PerkItem) value, writer); return;
			case 210: Write((ClientConnection.Item.WeaponPartItem) value, writer); return;
			case 211: Write((ClientConnection.Item.LicenceItem) value, writer); return;
			case 212: Write((ClientConnection.GabrielGraph) value, writer); return;
			case 213: Write((ClientConnection.Vertex3) value, writer); return;
			case 214: Write((ClientConnection.GameMap) value, writer); return;
			case 215: Write((ClientConnection.GameMap.Region) value, writer); return;
			case 216: Write((ClientConnection.GameMap.Region.IconOnMapInfo) value, writer); return;
			case 217: Write((ClientConnection.GameMap.Region.Location) value, writer); return;
			case 218: Write((ClientConnection.GameMap.Region.Location.SpawnPoint) value, writer); return;
			// GameMap nesting goes three levels deep. Region at 215 holds Location at 217, which
			// holds SpawnPoint, WeatherModel and Adventure at 218 to 220. Each is cast by its full
			// path from ClientConnection.
			case 219: Write((ClientConnection.GameMap.Region.Location.WeatherModel) value, writer); return;
			case 220: Write((ClientConnection.GameMap.Region.Location.Adventure) value, writer); return;
			case 221: Write((ClientConnection.Requirements) value, writer); return;
			case 222: Write((ClientConnection.Requirements.ReqItem) value, writer); return;
			case 223: Write((ClientConnection.Requirements.ReqField) value, writer); return;
			case 224: Write((ClientConnection.Requirements.ReqLicence) value, writer); return;
			case 225: Write((ClientConnection.Mission) value, writer); return;
			case 226: Write((ClientConnection.DailyQuest) value, writer); return;
			// Task at 227 is followed by seven nested task kinds at 228 to 234. As with Item and
			// Animal, the nested kinds are dispatched by their own keys, not through the Task key.
			case 227: Write((ClientConnection.Task) value, writer); return;
			case 228: Write((ClientConnection.Task.TaskAnimal) value, writer); return;
			case 229: Write((ClientConnection.Task.TaskGeneral) value, writer); return;
			case 230: Write((ClientConnection.Task.RankingPoints) value, writer); return;
			case 231: Write((ClientConnection.Task.TaskHunting) value, writer); return;
			case 232: Write((ClientConnection.Task.TaskNoticing) value, writer); return;
			case 233: Write((ClientConnection.Task.TaskDuel) value, writer); return;
			case 234: Write((ClientConnection.Task.TaskCommission) value, writer); return;
			case 235: Write((ClientConnection.Quest) value, writer); return;
			case 236: Write((ClientConnection.Backpack) value, writer); return;
			case 237: Write((ClientConnection.Aiming) value, writer); return;
			case 238: Write((ClientConnection.Level) value, writer); return;
			case 239: Write((ClientConnection.ShotRequest) value, writer); return;
			// ShotRequest at 239 holds AnimalHit at 240, which holds Hunted at 241. Each level has
			// its own key and cast.
			case 240: Write((ClientConnection.ShotRequest.AnimalHit) value, writer); return;
			case 241: Write((ClientConnection.ShotRequest.AnimalHit.Hunted) value, writer); return;
			case 242: Write((ClientConnection.Use) value, writer); return;
			case 243: Write((ClientConnection.Notice) value, writer); return;
			case 244: Write((ClientConnection.Rewards) value, writer); return;
			case 245: Write((ClientConnection.RewardSet) value, writer); return;
			case 246: Write((ClientConnection.PositionScore) value, writer); return;
			case 247: Write((ClientConnection.HuntedAnimalMessage) value, writer); return;
			case 248: Write((ClientConnection.LocationScoreMessage) value, writer); return;
			case 249: Write((ClientConnection.StatsAction) value, writer); return;
			case 250: Write((ClientConnection.UnlockRef) value, writer); return;
			case 251: Write((ClientConnection.LocationRef) value, writer); return;
			case 252: Write((ClientConnection.AnimalRef) value, writer); return;
			case 253: Write((ClientConnection.PAnimalRef) value, writer); return;
			case 254: Write((ClientConnection.PStarsRef) value, writer); return;
			case 255: Write((ClientConnection.SpawnAnimalRef) value, writer); return;
			case 256: Write((ClientConnection.SpeciesRef) value, writer); return;
			case 257: Write((ClientConnection.Modifiers) value, writer); return;
			// Modifiers at 257 is followed by four nested modifier kinds at 258 to 261. The key
			// decides which of the four casts runs, so each value must be sent with the key of its
			// exact nested type.
			case 258: Write((ClientConnection.Modifiers.MltpMod) value, writer); return;
			case 259: Write((ClientConnection.Modifiers.AdditiveMod) value, writer); return;
			case 260: Write((ClientConnection.Modifiers.MltpFieldMod) value, writer); return;
			case 261: Write((ClientConnection.Modifiers.AdditiveFieldMod) value, writer); return;
			case 262: Write((ClientConnection.ReceivedMessage) value, writer); return;
			case 263: Write((ClientConnection.GateItemRequest) value, writer); return;
			case 264: Write((ClientConnection.GateItemResponse) value, writer); return;
			case 265: Write((ClientConnection.UseTicketRequest) value, writer); return;
			case 266: Write((ClientConnection.RequestPeekMessagesFromMailbox) value, writer); return;
			case 267: Write((ClientConnection.RequestDeleteMessagesFromMailbox) value, writer); return;
			case 268: Write((ClientConnection.RequestAcceptMessagesFromMailbox) value, writer); return;
			case 269: Write((ClientConnection.ResponsePeekMessagesFromMailbox) value, writer); return;
			// ResponsePeekMessagesFromMailbox.Message at 270 is followed by its nested message
			// kinds at 271 to 287. DuelResult.DuelPlayer at 283 is the most deeply nested type in
			// the switch, four levels below ClientConnection.
			case 270: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message) value, writer); return;
			case 271: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward) value, writer); return;
			case 272: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward) value, writer); return;
			case 273: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward) value, writer); return;
			case 274: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward) value, writer); return;
			case 275: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack) value, writer); return;
			case 276: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward) value, writer); return;
			case 277: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward) value, writer); return;
			case 278: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward) value, writer); return;
			case 279: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven) value, writer); return;
			case 280: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift) value, writer); return;
			case 281: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened) value, writer); return;
			case 282: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult) value, writer); return;
			case 283: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer) value, writer); return;
			case 284: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward) value, writer); return;
			case 285: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock) value, writer); return;
			case 286: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo) value, writer); return;
			case 287: Write((ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived) value, writer); return;
			case 288: Write((ClientConnection.OwnedCup) value, writer); return;
			case 289: Write((ClientConnection.AchievementCategory) value, writer); return;
			case 290: Write((ClientConnection.RequestChampionshipsInfo) value, writer); return;
			case 291: Write((ClientConnection.ResponseChampionshipsInfo) value, writer); return;
			case 292: Write((ClientConnection.ResponseChampionshipsInfo.Championship) value, writer); return;
			// ChampionshipRecord at 298 holds SpeciesRecord and LocationRecord. LocationRecord's
			// nested MiniTaskState at 301 sits three levels down and still uses its own key.
			case 293: Write((ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship) value, writer); return;
			case 294: Write((ClientConnection.ChampionshipReward) value, writer); return;
			case 295: Write((ClientConnection.RandomReward) value, writer); return;
			case 296: Write((ClientConnection.RequestChampionshipRanking) value, writer); return;
			case 297: Write((ClientConnection.ResponseChampionshipRanking) value, writer); return;
			case 298: Write((ClientConnection.ChampionshipRecord) value, writer); return;
			case 299: Write((ClientConnection.ChampionshipRecord.SpeciesRecord) value, writer); return;
			case 300: Write((ClientConnection.ChampionshipRecord.LocationRecord) value, writer); return;
			case 301: Write((ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState) value, writer); return;
			case 302: Write((ClientConnection.RequestPlayerChampionshipRecord) value, writer); return;
			case 303: Write((ClientConnection.TaskStateMessage) value, writer); return;
			case 304: Write((ClientConnection.RequestTournamentInfo) value, writer); return;
			case 305: Write((ClientConnection.ResponseTournamentInfo) value, writer); return;
			case 306: Write((ClientConnection.ResponseTournamentInfo.RegionInfo) value, writer); return;
			case 307: Write((ClientConnection.RequestJoinTournament) value, writer); return;
			case 308: Write((ClientConnection.ResponseJoinTournament) value, writer); return;
			case 309: Write((ClientConnection.ActiveTournament) value, writer); return;
			case 310: Write((ClientConnection.YearCups) value, writer); return;
			case 311: Write((ClientConnection.CupDefinition) value, writer); return;
			case 312: Write((ClientConnection.CupBadge) value, writer); return;
			case 313: Write((ClientConnection.CupBadge.SymbolTexture) value, writer); return;
			case 314: Write((ClientConnection.CupMaterials) value, writer); return;
			case 315: Write((ClientConnection.CupMaterials.SymbolMaterial) value, writer); return;
			case 316: Write((ClientConnection.Tutorial) value, writer); return;
			case 317: Write((ClientConnection.TutorialStep) value, writer); return;
			case 318: Write((ClientConnection.TutorialAction) value, writer); return;
			// TutorialAction.KeyValue at 319 shares its short name with
			// SetDeferredLinkTrackingParams.KeyValue at 4. The two are distinct types with
			// distinct keys, separated only by the outer type in the cast.
			case 319: Write((ClientConnection.TutorialAction.KeyValue) value, writer); return;
			case 320: Write((ClientConnection.SiftPlayersRequest) value, writer); return;
			case 321: Write((ClientConnection.SiftPlayersResponse) value, writer); return;
			case 322: Write((ClientConnection.RequestStateOfTutorials) value, writer); return;
			case 323: Write((ClientConnection.ResponseStateOfTutorials) value, writer); return;
			case 324: Write((ClientConnection.ResponseStateOfTutorials.TutorialState) value, writer); return;
			case 325: Write((ClientConnection.RequestUpdateTutorial) value, writer); return;
			case 326: Write((ClientConnection.GiveTutorialItem) value, writer); return;
			case 327: Write((ClientConnection.RegisterOneSignalId) value, writer); return;
			case 328: Write((ClientConnection.SlowConnectionStats) value, writer); return;
			case 329: Write((ClientConnection.AttachPerk) value, writer); return;
			case 330: Write((ClientConnection.UpgradePerk) value, writer); return;
			case 331: Write((ClientConnection.JoinWeaponParts) value, writer); return;
			case 332: Write((ClientConnection.AttachedPerksUpdate) value, writer); return;
			case 333: Write((ClientConnection.DebugCommand) value, writer); return;
			case 334: Write((ClientConnection.GetGooglePlayGamesBindInfo) value, writer); return;
			case 335: Write((ClientConnection.ResponseGooglePlayGamesBindInfo) value, writer); return;
			case 336: Write((ClientConnection.BindPlayerToGooglePlayGames) value, writer); return;
			case 337: Write((ClientConnection.GetAppleGameCenterBindInfo) value, writer); return;
			case 338: Write((ClientConnection.ResponseAppleGameCenterBindInfo) value, writer); return;
			case 339: Write((ClientConnection.BindPlayerToAppleGameCenter) value, writer); return;
			case 340: Write((ClientConnection.ChallengeRevealTask) value, writer); return;
			case 341: Write((ClientConnection.ChallengeActivateTask) value, writer); return;
			case 342: Write((ClientConnection.ChallengeGetTaskRewards) value, writer); return;
			case 343: Write((ClientConnection.ChallengeGetMilestoneRewards) value, writer); return;
			case 344: Write((ClientConnection.ChallengeSkip) value, writer); return;
			case 345: Write((ClientConnection.ChallengeActivateChallenge) value, writer); return;
			case 346: Write((ClientConnection.ChallengeReactivateChallenge) value, writer); return;
			// The Challenge types at 340 to 349 and the duel types from 351 run as contiguous
			// blocks. Their nested types, such as ResponseDuelInfo.PlayerDescription and
			// HistoryEvent, directly follow their outer type.
			case 347: Write((ClientConnection.ChallengeRefresh) value, writer); return;
			case 348: Write((ClientConnection.ChallengeRefreshResponse) value, writer); return;
			case 349: Write((ClientConnection.ChallengeState) value, writer); return;
			case 350: Write((ClientConnection.LastSeenAd) value, writer); return;
			case 351: Write((ClientConnection.RequestJoinDuel) value, writer); return;
			case 352: Write((ClientConnection.RequestDuelInfo) value, writer); return;
			case 353: Write((ClientConnection.RequestSetDuelState) value, writer); return;
			case 354: Write((ClientConnection.ResponseDuelInfo) value, writer); return;
			case 355: Write((ClientConnection.ResponseDuelInfo.PlayerDescription) value, writer); return;
			case 356: Write((ClientConnection.ResponseDuelInfo.HistoryEvent) value, writer); return;
			case 357: Write((ClientConnection.RequestDuelsRange) value, writer); return;
			case 358: Write((ClientConnection.ResponseDuelsRange) value, writer); return;
			// ResponseDuelsRange.ShortDuelInfo at 359 is the last ClientConnection type. The
			// remaining keys belong to types outside that scope.
			case 359: Write((ClientConnection.ResponseDuelsRange.ShortDuelInfo) value, writer); return;
			// From 360 onward the types come from GoldPacks and SocialConnection.Android, and they
			// are not kept together. GoldPacks.PC_Model_Reply at 360 and its nested types at 363
			// to 365 are split by the SocialConnection type at 362. A type's key therefore cannot
			// be worked out from its namespace or its outer type.
			case 360: Write((GoldPacks.PC_Model_Reply) value, writer); return;
			case 361: Write((GoldPacks.PC_Init_Reply) value, writer); return;
			case 362: Write((SocialConnection.Android.PlayerCredentials) value, writer); return;
			case 363: Write((GoldPacks.PC_Model_Reply.GPM_Goldpack) value, writer); return;
			case 364: Write((GoldPacks.PC_Model_Reply.GPM_ItemPack) value, writer); return;
			// Key 365 is the highest one handled. A new type needs a number no case already uses,
			// since C# rejects duplicate case labels at compile time. The number chosen must also
			// match the key the model gives that type; otherwise the type either throws
			// InvalidCastException or matches no case and writes nothing.
			case 365: Write((GoldPacks.PC_Model_Reply.GPM_Sub) value, writer); return;
		}
	}
}
