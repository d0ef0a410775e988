public sealed partial class PrecompiledProtos : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Maps each listed message type to a fixed integer. Keys are exact System.Type objects, so a
    /// lookup matches only the type itself. A class derived from a listed type, or the base of a
    /// listed type, finds nothing unless it has its own entry. The values run from 0 through 365
    /// with no gaps, one per Add call below. Because the field is static readonly, it can only be
    /// assigned here or in the static constructor. Readonly stops the field from being reassigned,
    /// but it does not stop later Add or Remove calls on the dictionary itself.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;
    /// <summary>
    /// The runtime runs this static constructor once, before any static member is first accessed or
    /// the first instance is created, so the table is fully built before anything can read it. Each
    /// Add throws ArgumentException if its key is already present. Thrown from a static
    /// constructor, that surfaces as TypeInitializationException, and the class stays unusable for
    /// the rest of the application domain. A type listed twice therefore breaks every later use of
    /// PrecompiledProtos, not only lookups of that one type.
    /// </summary>
    static PrecompiledProtos() {
        // The initial capacity of 366 equals the number of Add calls that follow (values 0 to
        // 365), so the dictionary never has to resize while it is being filled. To add a type,
        // give it the next value, 366, and raise this number to 367. Leaving the capacity
        // unchanged still works; the dictionary simply grows itself on the extra Add, at the cost
        // of one reallocation.
        knownTypes = new System.Collections.Generic.Dictionary<System.Type, int>(366);
        // Each value is a literal, not a position in the list. Moving a line does not change its
        // number, and inserting a line in the middle does not shift the numbers after it; each
        // must be renumbered by hand. Dictionary does not check values at all, so a repeated
        // number would be accepted silently. Keeping every value unique and the run contiguous is
        // up to whoever edits this list.
        knownTypes.Add(typeof(ClientConnection.ExceptionReport), 0);
        knownTypes.Add(typeof(ClientConnection.SetPlayerSettingsRequest), 1);
        knownTypes.Add(typeof(ClientConnection.InitRequest), 2);
        knownTypes.Add(typeof(ClientConnection.SetDeferredLinkTrackingParams), 3);
        // A nested type is a separate key from its containing type: SetDeferredLinkTrackingParams
        // is 3 and its nested KeyValue is 4. Registering an outer type does not cover the types
        // nested in it, so each nested type that must be found needs its own Add.
        knownTypes.Add(typeof(ClientConnection.SetDeferredLinkTrackingParams.KeyValue), 4);
        // Worked lookup: knownTypes[typeof(ClientConnection.PingRequest)] yields 5. The indexer on
        // a type not listed here throws KeyNotFoundException, while TryGetValue on the same type
        // returns false and sets its out value to 0.
        knownTypes.Add(typeof(ClientConnection.PingRequest), 5);
        knownTypes.Add(typeof(ClientConnection.ModelTimestampRequest), 6);
        knownTypes.Add(typeof(ClientConnection.TextsRequest), 7);
        knownTypes.Add(typeof(ClientConnection.CompressedTextsRequest), 8);
        knownTypes.Add(typeof(ClientConnection.PlayerRequest), 9);
        knownTypes.Add(typeof(ClientConnection.RegisterFriendsRequest), 10);
        knownTypes.Add(typeof(ClientConnection.RegionStateRequest), 11);
        knownTypes.Add(typeof(ClientConnection.EnterLocationRequest), 12);
        knownTypes.Add(typeof(ClientConnection.SpawnRequest), 13);
        knownTypes.Add(typeof(ClientConnection.SpawnAnimalRequest), 14);
        knownTypes.Add(typeof(ClientConnection.DisposeAnimalRequest), 15);
        knownTypes.Add(typeof(ClientConnection.EventRequest), 16);
        knownTypes.Add(typeof(ClientConnection.BuyItemRequest), 17);
        knownTypes.Add(typeof(ClientConnection.UpgradeItemRequest), 18);
        knownTypes.Add(typeof(ClientConnection.GoldRequest), 19);
        knownTypes.Add(typeof(ClientConnection.RankingsRequest), 20);
        knownTypes.Add(typeof(ClientConnection.MapStateRequest), 21);
        knownTypes.Add(typeof(ClientConnection.RankingScoresRequest), 22);
        knownTypes.Add(typeof(ClientConnection.MultiRankingRequest), 23);
        knownTypes.Add(typeof(ClientConnection.PlayerAlbumRequest), 24);
        // A response type sits among the request types here. The values follow the order of the
        // Add calls alone, so a number says nothing about which way a message travels or what kind
        // of message it is.
        knownTypes.Add(typeof(ClientConnection.PlayerAlbumResponse), 25);
        knownTypes.Add(typeof(ClientConnection.QuestTimeLimitExceededRequest), 26);
        knownTypes.Add(typeof(ClientConnection.CancelQuestRequest), 27);
        knownTypes.Add(typeof(ClientConnection.MoveToQuestRequest), 28);
        knownTypes.Add(typeof(ClientConnection.SkipQuestRequest), 29);
        knownTypes.Add(typeof(ClientConnection.ShopRequest), 30);
        knownTypes.Add(typeof(ClientConnection.InfoSpeciesRequest), 31);
        knownTypes.Add(typeof(ClientConnection.ProfileRequest), 32);
        knownTypes.Add(typeof(ClientConnection.RestartRequest), 33);
        knownTypes.Add(typeof(ClientConnection.BribeRequest), 34);
        knownTypes.Add(typeof(ClientConnection.SendMessageRequest), 35);
        knownTypes.Add(typeof(ClientConnection.PeekMessagesFromInboxRequest), 36);
        knownTypes.Add(typeof(ClientConnection.DeleteMessagesFromInboxRequest), 37);
        knownTypes.Add(typeof(ClientConnection.BuyMissingGateItemsRequest), 38);
        knownTypes.Add(typeof(ClientConnection.UnlockGateRequest), 39);
        knownTypes.Add(typeof(ClientConnection.ReplenishAmmoRequest), 40);
        knownTypes.Add(typeof(ClientConnection.RefreshDailyQuestRequest), 41);
        knownTypes.Add(typeof(ClientConnection.RefreshGiftsRequest), 42);
        knownTypes.Add(typeof(ClientConnection.GiveGiftRequest), 43);
        knownTypes.Add(typeof(ClientConnection.NewGiftsRequest), 44);
        knownTypes.Add(typeof(ClientConnection.PlayerProfileRequest), 45);
        knownTypes.Add(typeof(ClientConnection.ChatTokenRequest), 46);
        knownTypes.Add(typeof(ClientConnection.RefreshAchievementsRequest), 47);
        knownTypes.Add(typeof(ClientConnection.SetCustomNameRequest), 48);
        knownTypes.Add(typeof(ClientConnection.SocialProfileRequest), 49);
        knownTypes.Add(typeof(ClientConnection.StartAdventureTaskRequest), 50);
        knownTypes.Add(typeof(ClientConnection.CollectAdventurePrizesRequest), 51);
        knownTypes.Add(typeof(ClientConnection.CurrentSubRequest), 52);
        knownTypes.Add(typeof(ClientConnection.CollectSubRequest), 53);
        knownTypes.Add(typeof(ClientConnection.MessagesFromInboxResponse), 54);
        knownTypes.Add(typeof(ClientConnection.InitResponse), 55);
        knownTypes.Add(typeof(ClientConnection.OkayResponse), 56);
        knownTypes.Add(typeof(ClientConnection.ErrorResponse), 57);
        knownTypes.Add(typeof(ClientConnection.ModelTimestampResponse), 58);
        // Pair is nested in ExtEventState (64). Nesting adds no offset or range to the number; the
        // nested type simply takes the next value in the list.
        knownTypes.Add(typeof(ClientConnection.ExtEvent), 59);
        knownTypes.Add(typeof(ClientConnection.ExtEventReward), 60);
        knownTypes.Add(typeof(ClientConnection.ExtEventsStateRequest), 61);
        knownTypes.Add(typeof(ClientConnection.ExtEventSeen), 62);
        knownTypes.Add(typeof(ClientConnection.ExtEventsStateResponse), 63);
        knownTypes.Add(typeof(ClientConnection.ExtEventState), 64);
        knownTypes.Add(typeof(ClientConnection.ExtEventState.Pair), 65);
        knownTypes.Add(typeof(ClientConnection.ExtEventUnlocked), 66);
        knownTypes.Add(typeof(ClientConnection.ExtEventsRankingRequest), 67);
        knownTypes.Add(typeof(ClientConnection.ExtEventsRankingResponse), 68);
        knownTypes.Add(typeof(ClientConnection.ExtEventJoin), 69);
        knownTypes.Add(typeof(ClientConnection.ExtEventClaimReward), 70);
        knownTypes.Add(typeof(ClientConnection.OfferpackState), 71);
        knownTypes.Add(typeof(ClientConnection.OfferpackIgnoreLastChance), 72);
        // ModelResponse.Offerpack (79) and ResponsePeekMessagesFromMailbox.Message.Offerpack (275)
        // share a simple name but are different Type objects. Both can therefore be added without
        // a duplicate-key error, and each keeps its own number.
        knownTypes.Add(typeof(ClientConnection.OfferpacksRefresh), 73);
        // Likewise, ModelResponse.AdReward is 80 while
        // ResponsePeekMessagesFromMailbox.Message.AdReward is 271. A lookup has to pass the exact
        // nested type it means, because the simple name alone identifies neither entry.
        knownTypes.Add(typeof(ClientConnection.OfferpacksRefreshResponse), 74);
        knownTypes.Add(typeof(ClientConnection.OfferpackBuy), 75);
        knownTypes.Add(typeof(ClientConnection.OfferpackSeen), 76);
        knownTypes.Add(typeof(ClientConnection.OfferpackOffered), 77);
        knownTypes.Add(typeof(ClientConnection.ModelResponse), 78);
        knownTypes.Add(typeof(ClientConnection.ModelResponse.Offerpack), 79);
        // Nesting goes three levels deep here, so the key is ModelResponse.Licence.LicenceLevel.
        // Because typeof resolves the full path at compile time, renaming or moving any type in
        // that chain makes this line fail to build instead of failing at run time.
        knownTypes.Add(typeof(ClientConnection.ModelResponse.AdReward), 80);
        // ClientConnection.Sub (87) and GoldPacks.PC_Model_Reply.GPM_Sub (365) are distinct keys.
        // The shared word in their names has no effect on lookup.
        knownTypes.Add(typeof(ClientConnection.ModelResponse.Special), 81);
        knownTypes.Add(typeof(ClientConnection.ModelResponse.CksumFile), 82);
        knownTypes.Add(typeof(ClientConnection.ModelResponse.Rank), 83);
        knownTypes.Add(typeof(ClientConnection.ModelResponse.PerkUpgrade), 84);
        knownTypes.Add(typeof(ClientConnection.ModelResponse.Licence), 85);
        knownTypes.Add(typeof(ClientConnection.ModelResponse.Licence.LicenceLevel), 86);
        knownTypes.Add(typeof(ClientConnection.Sub), 87);
        knownTypes.Add(typeof(ClientConnection.FeaturesOnOff), 88);
        knownTypes.Add(typeof(ClientConnection.TextsResponse), 89);
        knownTypes.Add(typeof(ClientConnection.TextsResponse.Text), 90);
        knownTypes.Add(typeof(ClientConnection.CompressedTextsResponse), 91);
        knownTypes.Add(typeof(ClientConnection.PlayerResponse), 92);
        knownTypes.Add(typeof(ClientConnection.AdTagLimit), 93);
        knownTypes.Add(typeof(ClientConnection.LastPlayedInfoMessage), 94);
        knownTypes.Add(typeof(ClientConnection.ProfilesResponse), 95);
        knownTypes.Add(typeof(ClientConnection.MapStateResponse), 96);
        knownTypes.Add(typeof(ClientConnection.RegionStateResponse), 97);
        knownTypes.Add(typeof(ClientConnection.RegionStateResponse.AttachedPerks), 98);
        knownTypes.Add(typeof(ClientConnection.RegionStateResponse.LocationStateMessage), 99);
        knownTypes.Add(typeof(ClientConnection.RegionStateResponse.GateStateMessage), 100);
        knownTypes.Add(typeof(ClientConnection.RegionStateResponse.GateItemMessage), 101);
        knownTypes.Add(typeof(ClientConnection.RegionStateResponse.LicenceState), 102);
        knownTypes.Add(typeof(ClientConnection.AdventureStateMessage), 103);
        knownTypes.Add(typeof(ClientConnection.EnterLocationResponse), 104);
        knownTypes.Add(typeof(ClientConnection.SingleSpawnMessage), 105);
        knownTypes.Add(typeof(ClientConnection.SpawnResponse), 106);
        knownTypes.Add(typeof(ClientConnection.SpawnedAnimal), 107);
        knownTypes.Add(typeof(ClientConnection.GoldResponse), 108);
        knownTypes.Add(typeof(ClientConnection.RankingsResponse), 109);
        knownTypes.Add(typeof(ClientConnection.RankingsResponse.Ranking), 110);
        knownTypes.Add(typeof(ClientConnection.RankingsResponse.Ranking.CustomizedRanking), 111);
        knownTypes.Add(typeof(ClientConnection.RankingScoresResponse), 112);
        knownTypes.Add(typeof(ClientConnection.MultiRankingResponse), 113);
        knownTypes.Add(typeof(ClientConnection.SpawnAnimalResponse), 114);
        knownTypes.Add(typeof(ClientConnection.MissionsStateMessage), 115);
        knownTypes.Add(typeof(ClientConnection.LocationMissionStateMessage), 116);
        knownTypes.Add(typeof(ClientConnection.MissionStateMessage), 117);
        knownTypes.Add(typeof(ClientConnection.QuestStateMessage), 118);
        knownTypes.Add(typeof(ClientConnection.AchievementCategoryStateMessage), 119);
        knownTypes.Add(typeof(ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement), 120);
        knownTypes.Add(typeof(ClientConnection.AchievementClaimRewardRequest), 121);
        knownTypes.Add(typeof(ClientConnection.AchievementClaimRewardResponse), 122);
        knownTypes.Add(typeof(ClientConnection.ShopResponse), 123);
        knownTypes.Add(typeof(ClientConnection.ShopResponse.ShopMaincat), 124);
        knownTypes.Add(typeof(ClientConnection.ShopResponse.ShopMaincat.ShopSubcat), 125);
        knownTypes.Add(typeof(ClientConnection.InfoSpeciesResponse), 126);
        knownTypes.Add(typeof(ClientConnection.ShotResponse), 127);
        knownTypes.Add(typeof(ClientConnection.HuntedAnimalWithIdMessage), 128);
        knownTypes.Add(typeof(ClientConnection.HuntedAnimalForSummary), 129);
        knownTypes.Add(typeof(ClientConnection.RefreshDailyQuestResponse), 130);
        knownTypes.Add(typeof(ClientConnection.RefreshGiftsResponse), 131);
        knownTypes.Add(typeof(ClientConnection.RefreshGiftsResponse.Gift), 132);
        knownTypes.Add(typeof(ClientConnection.PlayerProfileResponse), 133);
        knownTypes.Add(typeof(ClientConnection.ChatTokenResponse), 134);
        knownTypes.Add(typeof(ClientConnection.ChatTokenResponse.ChatToken), 135);
        knownTypes.Add(typeof(ClientConnection.RefreshAchievementsResponse), 136);
        knownTypes.Add(typeof(ClientConnection.SocialProfileResponse), 137);
        knownTypes.Add(typeof(ClientConnection.SocialProfileResponse.SocialProfile), 138);
        knownTypes.Add(typeof(ClientConnection.StartAdventureTaskResponse), 139);
        knownTypes.Add(typeof(ClientConnection.CollectAdventurePrizesResponse), 140);
        knownTypes.Add(typeof(ClientConnection.CurrentSubResponse), 141);
        knownTypes.Add(typeof(ClientConnection.LevelUpNotification), 142);
        knownTypes.Add(typeof(ClientConnection.QuestRewardWithType), 143);
        knownTypes.Add(typeof(ClientConnection.MissionNotification), 144);
        knownTypes.Add(typeof(ClientConnection.RankingNotification), 145);
        knownTypes.Add(typeof(ClientConnection.FeaturesOnOffNotification), 146);
        knownTypes.Add(typeof(ClientConnection.ChampionshipAdvancementNotification), 147);
        knownTypes.Add(typeof(ClientConnection.LocationRecordsNotification), 148);
        knownTypes.Add(typeof(ClientConnection.TournamentAdvancementNotification), 149);
        knownTypes.Add(typeof(ClientConnection.ItemPackNotification), 150);
        knownTypes.Add(typeof(ClientConnection.DailyQuestUpdatedNotification), 151);
        knownTypes.Add(typeof(ClientConnection.AchievementUnlockedNotification), 152);
        knownTypes.Add(typeof(ClientConnection.InviteReminderNotification), 153);
        knownTypes.Add(typeof(ClientConnection.AdventureUpdateNotification), 154);
        // Settings is 161, and each nested setting kind under it (values 162 to 166) is its own
        // key. A lookup with typeof(ClientConnection.Settings) returns 161 and carries nothing
        // about which nested kind is involved.
        knownTypes.Add(typeof(ClientConnection.ChallengeUpdateNotification), 155);
        knownTypes.Add(typeof(ClientConnection.LicenceUnlockNotification), 156);
        knownTypes.Add(typeof(ClientConnection.AdRewardNotification), 157);
        knownTypes.Add(typeof(ClientConnection.SubscriptionNotification), 158);
        knownTypes.Add(typeof(ClientConnection.LicencesTutorial), 159);
        knownTypes.Add(typeof(ClientConnection.AdAttempt), 160);
        knownTypes.Add(typeof(ClientConnection.Settings), 161);
        knownTypes.Add(typeof(ClientConnection.Settings.FloatSetting), 162);
        knownTypes.Add(typeof(ClientConnection.Settings.IntSetting), 163);
        knownTypes.Add(typeof(ClientConnection.Settings.BoolSetting), 164);
        knownTypes.Add(typeof(ClientConnection.Settings.StringSetting), 165);
        knownTypes.Add(typeof(ClientConnection.Settings.MinMaxSetting), 166);
        knownTypes.Add(typeof(ClientConnection.NotificationMsg), 167);
        // Vector2 and Vector3 are registered by their ClientConnection types. Any other type with
        // the same simple name from a different namespace is a different Type and will not match
        // these keys.
        knownTypes.Add(typeof(ClientConnection.Common), 168);
        knownTypes.Add(typeof(ClientConnection.ItemRef), 169);
        knownTypes.Add(typeof(ClientConnection.ShopItem), 170);
        knownTypes.Add(typeof(ClientConnection.MinMaxOptionals), 171);
        knownTypes.Add(typeof(ClientConnection.MinMax), 172);
        knownTypes.Add(typeof(ClientConnection.MinMaxUInt), 173);
        knownTypes.Add(typeof(ClientConnection.Vector2), 174);
        knownTypes.Add(typeof(ClientConnection.Vector3), 175);
        knownTypes.Add(typeof(ClientConnection.AssetBundle), 176);
        knownTypes.Add(typeof(ClientConnection.Species), 177);
        knownTypes.Add(typeof(ClientConnection.Profile), 178);
        knownTypes.Add(typeof(ClientConnection.Profile.Short), 179);
        knownTypes.Add(typeof(ClientConnection.Profile.Full), 180);
        // Keys match by exact type only. typeof(ClientConnection.Animal.Cervidae) returns 189 and
        // never 187, whatever the relation between the two classes, because Dictionary uses Type
        // equality and does not walk the inheritance chain.
        knownTypes.Add(typeof(ClientConnection.Profile.Full.GeneralStats), 181);
        knownTypes.Add(typeof(ClientConnection.Profile.Full.SpeciesStats), 182);
        knownTypes.Add(typeof(ClientConnection.Profile.Full.LocationStats), 183);
        knownTypes.Add(typeof(ClientConnection.Profile.Full.WeaponStats), 184);
        // Item is 191, and the types nested in it run from 192 through 211, including the
        // further-nested WeaponItem parts at 195 to 199. WeaponItem itself is 194, so each deeper
        // level only continues the count.
        knownTypes.Add(typeof(ClientConnection.Profile.Full.AnimalStats), 185);
        knownTypes.Add(typeof(ClientConnection.Profile.Full.Trophy), 186);
        knownTypes.Add(typeof(ClientConnection.Animal), 187);
        knownTypes.Add(typeof(ClientConnection.Animal.CommonAnimal), 188);
        knownTypes.Add(typeof(ClientConnection.Animal.Cervidae), 189);
        knownTypes.Add(typeof(ClientConnection.Category), 190);
        knownTypes.Add(typeof(ClientConnection.Item), 191);
        // Item.WeaponItem.Aiming (198) and the top-level ClientConnection.Aiming (237) are
        // separate entries with separate numbers. Code that needs either one must pass exactly the
        // type it means.
        knownTypes.Add(typeof(ClientConnection.Item.CommonItem), 192);
        knownTypes.Add(typeof(ClientConnection.Item.PackageItem), 193);
        knownTypes.Add(typeof(ClientConnection.Item.WeaponItem), 194);
        knownTypes.Add(typeof(ClientConnection.Item.WeaponItem.Range), 195);
        knownTypes.Add(typeof(ClientConnection.Item.WeaponItem.Damage), 196);
        knownTypes.Add(typeof(ClientConnection.Item.WeaponItem.Bow), 197);
        knownTypes.Add(typeof(ClientConnection.Item.WeaponItem.Aiming), 198);
        knownTypes.Add(typeof(ClientConnection.Item.WeaponItem.Sniper), 199);
        knownTypes.Add(typeof(ClientConnection.Item.AmmoItem), 200);
        knownTypes.Add(typeof(ClientConnection.Item.OpticalItem), 201);
        knownTypes.Add(typeof(ClientConnection.Item.ScopeItem), 202);
        knownTypes.Add(typeof(ClientConnection.Item.UpgradeItem), 203);
        knownTypes.Add(typeof(ClientConnection.Item.UpgradableItem), 204);
        knownTypes.Add(typeof(ClientConnection.Item.EquipmentBuffItem), 205);
        knownTypes.Add(typeof(ClientConnection.Item.FreeHuntBuffItem), 206);
        knownTypes.Add(typeof(ClientConnection.Item.ChestItem), 207);
        knownTypes.Add(typeof(ClientConnection.Item.SilverPackItem), 208);
        knownTypes.Add(typeof(ClientConnection.Item.PerkItem), 209);
        knownTypes.Add(typeof(ClientConnection.Item.WeaponPartItem), 210);
        knownTypes.Add(typeof(ClientConnection.Item.LicenceItem), 211);
        knownTypes.Add(typeof(ClientConnection.GabrielGraph), 212);
        knownTypes.Add(typeof(ClientConnection.Vertex3), 213);
        knownTypes.Add(typeof(ClientConnection.GameMap), 214);
        knownTypes.Add(typeof(ClientConnection.GameMap.Region), 215);
        knownTypes.Add(typeof(ClientConnection.GameMap.Region.IconOnMapInfo), 216);
        knownTypes.Add(typeof(ClientConnection.GameMap.Region.Location), 217);
        knownTypes.Add(typeof(ClientConnection.GameMap.Region.Location.SpawnPoint), 218);
        knownTypes.Add(typeof(ClientConnection.GameMap.Region.Location.WeatherModel), 219);
        knownTypes.Add(typeof(ClientConnection.GameMap.Region.Location.Adventure), 220);
        knownTypes.Add(typeof(ClientConnection.Requirements), 221);
        knownTypes.Add(typeof(ClientConnection.Requirements.ReqItem), 222);
        knownTypes.Add(typeof(ClientConnection.Requirements.ReqField), 223);
        knownTypes.Add(typeof(ClientConnection.Requirements.ReqLicence), 224);
        knownTypes.Add(typeof(ClientConnection.Mission), 225);
        knownTypes.Add(typeof(ClientConnection.DailyQuest), 226);
        knownTypes.Add(typeof(ClientConnection.Task), 227);
        knownTypes.Add(typeof(ClientConnection.Task.TaskAnimal), 228);
        knownTypes.Add(typeof(ClientConnection.Task.TaskGeneral), 229);
        knownTypes.Add(typeof(ClientConnection.Task.RankingPoints), 230);
        knownTypes.Add(typeof(ClientConnection.Task.TaskHunting), 231);
        knownTypes.Add(typeof(ClientConnection.Task.TaskNoticing), 232);
        knownTypes.Add(typeof(ClientConnection.Task.TaskDuel), 233);
        knownTypes.Add(typeof(ClientConnection.Task.TaskCommission), 234);
        // ShotRequest.AnimalHit.Hunted is a separate key from AnimalHit (240) and ShotRequest
        // (239). The three values are consecutive only because their Add calls are consecutive.
        knownTypes.Add(typeof(ClientConnection.Quest), 235);
        knownTypes.Add(typeof(ClientConnection.Backpack), 236);
        knownTypes.Add(typeof(ClientConnection.Aiming), 237);
        knownTypes.Add(typeof(ClientConnection.Level), 238);
        knownTypes.Add(typeof(ClientConnection.ShotRequest), 239);
        knownTypes.Add(typeof(ClientConnection.ShotRequest.AnimalHit), 240);
        knownTypes.Add(typeof(ClientConnection.ShotRequest.AnimalHit.Hunted), 241);
        knownTypes.Add(typeof(ClientConnection.Use), 242);
        knownTypes.Add(typeof(ClientConnection.Notice), 243);
        knownTypes.Add(typeof(ClientConnection.Rewards), 244);
        knownTypes.Add(typeof(ClientConnection.RewardSet), 245);
        knownTypes.Add(typeof(ClientConnection.PositionScore), 246);
        knownTypes.Add(typeof(ClientConnection.HuntedAnimalMessage), 247);
        knownTypes.Add(typeof(ClientConnection.LocationScoreMessage), 248);
        knownTypes.Add(typeof(ClientConnection.StatsAction), 249);
        knownTypes.Add(typeof(ClientConnection.UnlockRef), 250);
        knownTypes.Add(typeof(ClientConnection.LocationRef), 251);
        knownTypes.Add(typeof(ClientConnection.AnimalRef), 252);
        knownTypes.Add(typeof(ClientConnection.PAnimalRef), 253);
        knownTypes.Add(typeof(ClientConnection.PStarsRef), 254);
        knownTypes.Add(typeof(ClientConnection.SpawnAnimalRef), 255);
        knownTypes.Add(typeof(ClientConnection.SpeciesRef), 256);
        knownTypes.Add(typeof(ClientConnection.Modifiers), 257);
        knownTypes.Add(typeof(ClientConnection.Modifiers.MltpMod), 258);
        knownTypes.Add(typeof(ClientConnection.Modifiers.AdditiveMod), 259);
        knownTypes.Add(typeof(ClientConnection.Modifiers.MltpFieldMod), 260);
        knownTypes.Add(typeof(ClientConnection.Modifiers.AdditiveFieldMod), 261);
        knownTypes.Add(typeof(ClientConnection.ReceivedMessage), 262);
        knownTypes.Add(typeof(ClientConnection.GateItemRequest), 263);
        // Message is nested in ResponsePeekMessagesFromMailbox (269). Its own nested types take
        // values 271 to 287, with DuelResult.DuelPlayer nested one level further at 283.
        knownTypes.Add(typeof(ClientConnection.GateItemResponse), 264);
        knownTypes.Add(typeof(ClientConnection.UseTicketRequest), 265);
        knownTypes.Add(typeof(ClientConnection.RequestPeekMessagesFromMailbox), 266);
        knownTypes.Add(typeof(ClientConnection.RequestDeleteMessagesFromMailbox), 267);
        // Message.ChampionshipReward (274) and the top-level ClientConnection.ChampionshipReward
        // (294) are different types that share a simple name, so they get separate numbers and
        // cause no key conflict.
        knownTypes.Add(typeof(ClientConnection.RequestAcceptMessagesFromMailbox), 268);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox), 269);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message), 270);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.AdReward), 271);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChallengeReward), 272);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.PrechallengeReward), 273);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChampionshipReward), 274);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.Offerpack), 275);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.TournamentReward), 276);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.DailyQuestReward), 277);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.AchievementsReward), 278);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftGiven), 279);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.GiftcodeGift), 280);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.ChestOpened), 281);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult), 282);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.DuelResult.DuelPlayer), 283);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.EloReward), 284);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.LicenceUnlock), 285);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseInfo), 286);
        knownTypes.Add(typeof(ClientConnection.ResponsePeekMessagesFromMailbox.Message.PurchaseReceived), 287);
        knownTypes.Add(typeof(ClientConnection.OwnedCup), 288);
        knownTypes.Add(typeof(ClientConnection.AchievementCategory), 289);
        knownTypes.Add(typeof(ClientConnection.RequestChampionshipsInfo), 290);
        knownTypes.Add(typeof(ClientConnection.ResponseChampionshipsInfo), 291);
        knownTypes.Add(typeof(ClientConnection.ResponseChampionshipsInfo.Championship), 292);
        knownTypes.Add(typeof(ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship), 293);
        knownTypes.Add(typeof(ClientConnection.ChampionshipReward), 294);
        knownTypes.Add(typeof(ClientConnection.RandomReward), 295);
        knownTypes.Add(typeof(ClientConnection.RequestChampionshipRanking), 296);
        knownTypes.Add(typeof(ClientConnection.ResponseChampionshipRanking), 297);
        knownTypes.Add(typeof(ClientConnection.ChampionshipRecord), 298);
        knownTypes.Add(typeof(ClientConnection.ChampionshipRecord.SpeciesRecord), 299);
        knownTypes.Add(typeof(ClientConnection.ChampionshipRecord.LocationRecord), 300);
        knownTypes.Add(typeof(ClientConnection.ChampionshipRecord.LocationRecord.MiniTaskState), 301);
        knownTypes.Add(typeof(ClientConnection.RequestPlayerChampionshipRecord), 302);
        knownTypes.Add(typeof(ClientConnection.TaskStateMessage), 303);
        knownTypes.Add(typeof(ClientConnection.RequestTournamentInfo), 304);
        knownTypes.Add(typeof(ClientConnection.ResponseTournamentInfo), 305);
        knownTypes.Add(typeof(ClientConnection.ResponseTournamentInfo.RegionInfo), 306);
        knownTypes.Add(typeof(ClientConnection.RequestJoinTournament), 307);
        knownTypes.Add(typeof(ClientConnection.ResponseJoinTournament), 308);
        knownTypes.Add(typeof(ClientConnection.ActiveTournament), 309);
        knownTypes.Add(typeof(ClientConnection.YearCups), 310);
        knownTypes.Add(typeof(ClientConnection.CupDefinition), 311);
        knownTypes.Add(typeof(ClientConnection.CupBadge), 312);
        // TutorialAction.KeyValue (319) and SetDeferredLinkTrackingParams.KeyValue (4) are
        // distinct keys, because each is qualified by its containing type.
        knownTypes.Add(typeof(ClientConnection.CupBadge.SymbolTexture), 313);
        knownTypes.Add(typeof(ClientConnection.CupMaterials), 314);
        knownTypes.Add(typeof(ClientConnection.CupMaterials.SymbolMaterial), 315);
        knownTypes.Add(typeof(ClientConnection.Tutorial), 316);
        knownTypes.Add(typeof(ClientConnection.TutorialStep), 317);
        knownTypes.Add(typeof(ClientConnection.TutorialAction), 318);
        knownTypes.Add(typeof(ClientConnection.TutorialAction.KeyValue), 319);
        knownTypes.Add(typeof(ClientConnection.SiftPlayersRequest), 320);
        knownTypes.Add(typeof(ClientConnection.SiftPlayersResponse), 321);
        knownTypes.Add(typeof(ClientConnection.RequestStateOfTutorials), 322);
        knownTypes.Add(typeof(ClientConnection.ResponseStateOfTutorials), 323);
        knownTypes.Add(typeof(ClientConnection.ResponseStateOfTutorials.TutorialState), 324);
        knownTypes.Add(typeof(ClientConnection.RequestUpdateTutorial), 325);
        knownTypes.Add(typeof(ClientConnection.GiveTutorialItem), 326);
        knownTypes.Add(typeof(ClientConnection.RegisterOneSignalId), 327);
        knownTypes.Add(typeof(ClientConnection.SlowConnectionStats), 328);
        knownTypes.Add(typeof(ClientConnection.AttachPerk), 329);
        knownTypes.Add(typeof(ClientConnection.UpgradePerk), 330);
        knownTypes.Add(typeof(ClientConnection.JoinWeaponParts), 331);
        knownTypes.Add(typeof(ClientConnection.AttachedPerksUpdate), 332);
        knownTypes.Add(typeof(ClientConnection.DebugCommand), 333);
        knownTypes.Add(typeof(ClientConnection.GetGooglePlayGamesBindInfo), 334);
        knownTypes.Add(typeof(ClientConnection.ResponseGooglePlayGamesBindInfo), 335);
        knownTypes.Add(typeof(ClientConnection.BindPlayerToGooglePlayGames), 336);
        knownTypes.Add(typeof(ClientConnection.GetAppleGameCenterBindInfo), 337);
        knownTypes.Add(typeof(ClientConnection.ResponseAppleGameCenterBindInfo), 338);
        knownTypes.Add(typeof(ClientConnection.BindPlayerToAppleGameCenter), 339);
        knownTypes.Add(typeof(ClientConnection.ChallengeRevealTask), 340);
        knownTypes.Add(typeof(ClientConnection.ChallengeActivateTask), 341);
        knownTypes.Add(typeof(ClientConnection.ChallengeGetTaskRewards), 342);
        knownTypes.Add(typeof(ClientConnection.ChallengeGetMilestoneRewards), 343);
        knownTypes.Add(typeof(ClientConnection.ChallengeSkip), 344);
        knownTypes.Add(typeof(ClientConnection.ChallengeActivateChallenge), 345);
        knownTypes.Add(typeof(ClientConnection.ChallengeReactivateChallenge), 346);
        knownTypes.Add(typeof(ClientConnection.ChallengeRefresh), 347);
        knownTypes.Add(typeof(ClientConnection.ChallengeRefreshResponse), 348);
        knownTypes.Add(typeof(ClientConnection.ChallengeState), 349);
        knownTypes.Add(typeof(ClientConnection.LastSeenAd), 350);
        knownTypes.Add(typeof(ClientConnection.RequestJoinDuel), 351);
        knownTypes.Add(typeof(ClientConnection.RequestDuelInfo), 352);
        // ResponseDuelsRange.ShortDuelInfo, at 359, is the last ClientConnection entry; the values
        // that follow belong to other namespaces.
        knownTypes.Add(typeof(ClientConnection.RequestSetDuelState), 353);
        knownTypes.Add(typeof(ClientConnection.ResponseDuelInfo), 354);
        knownTypes.Add(typeof(ClientConnection.ResponseDuelInfo.PlayerDescription), 355);
        knownTypes.Add(typeof(ClientConnection.ResponseDuelInfo.HistoryEvent), 356);
        knownTypes.Add(typeof(ClientConnection.RequestDuelsRange), 357);
        knownTypes.Add(typeof(ClientConnection.ResponseDuelsRange), 358);
        knownTypes.Add(typeof(ClientConnection.ResponseDuelsRange.ShortDuelInfo), 359);
        // Numbering continues past the ClientConnection types into GoldPacks and
        // SocialConnection.Android without restarting. A Type key carries its namespace, so mixing
        // namespaces in one table causes no collisions.
        knownTypes.Add(typeof(GoldPacks.PC_Model_Reply), 360);
        knownTypes.Add(typeof(GoldPacks.PC_Init_Reply), 361);
        // This entry from another namespace takes 362, between the GoldPacks entries. As a result,
        // the nested GPM types that follow (363 to 365) are not adjacent to their containing
        // PC_Model_Reply (360); line order sets the value, not grouping by parent.
        knownTypes.Add(typeof(SocialConnection.Android.PlayerCredentials), 362);
        knownTypes.Add(typeof(GoldPacks.PC_Model_Reply.GPM_Goldpack), 363);
        knownTypes.Add(typeof(GoldPacks.PC_Model_Reply.GPM_ItemPack), 364);
        // This is the final Add. Once it runs, the dictionary holds 366 entries, filling exactly
        // the capacity passed to the constructor, and the static constructor returns.
        knownTypes.Add(typeof(GoldPacks.PC_Model_Reply.GPM_Sub), 365);
    }
}
