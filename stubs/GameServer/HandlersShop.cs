// The game server's stand-in: the shop's requests: buying an item of the shop with gold or
// silver and what a bought item gives (a chest is opened into the mailbox, a licence's unlock item
// opens its licence, with the licences' tutorial the first time), a perk attached to a weapon, the offerpacks, and the store's HTTP paths: the gold packs, a
// transaction opened for a store product, and its receipt, which gives the product once paid; also
// a weapon joined from its parts, a weapon's infinite ammo replenished, a location's ticket used, the
// subscription's daily gold collected.
using System.Collections.Generic;
using System.Linq;
using ClientConnection;
using ClientConnection.EnumTypes;
using GoldPacks;

namespace GameServer
{
	static partial class Handlers
	{
		const int OfferpackClosed = 5;

		static void addShop()
		{
			Game.handlers[(int)EMessageCode.BuyItemRequest] = bytes =>
			{
				var request = Serialization.Deserialize<BuyItemRequest>(bytes);
				string refusal = pay(data.shop.items.Where(s => s.item.idItem == request.id).SelectMany(s => s.prices ?? new ItemRef[0]), request.idCurrency);
				if (refusal != null)
					return Game.warning(refusal + " for item " + request.id);
				give(request.id, 1);
				return Game.message((int)EMessageCode.PlayerResponse, playerResponse());
			};
			on<OfferpacksRefresh, OfferpacksRefreshResponse>(EMessageCode.OfferpacksRefresh, EMessageCode.OfferpacksRefreshResponse, request => offerpacks());
			on<OfferpackSeen, OfferpacksRefreshResponse>(EMessageCode.OfferpackSeen, EMessageCode.OfferpacksRefreshResponse, request => offerpacks());
			on<OfferpackOffered, OkayResponse>(EMessageCode.OfferpackOffered, EMessageCode.OkayResponse, request => new OkayResponse());
			on<OfferpackIgnoreLastChance, OfferpacksRefreshResponse>(EMessageCode.OfferpackIgnoreLastChance, EMessageCode.OfferpacksRefreshResponse, request =>
			{
				close(request.offerpackId);
				return offerpacks();
			});
			// An offerpack of gold or silver: its price paid, its items given and told of by mail.
			on<OfferpackBuy, OfferpacksRefreshResponse>(EMessageCode.OfferpackBuy, EMessageCode.OfferpacksRefreshResponse, request =>
			{
				var pack = data.model.offerpacks.First(o => o.offerpackId == request.offerpackId);
				var price = new[] { new ItemRef { idItem = data.model.special.silver.idItem, amount = (uint)pack.softPrice }, new ItemRef { idItem = data.model.special.gold.idItem, amount = (uint)pack.hardPrice } };
				if (pay(price.Where(p => p.amount > 0), pack.softPrice > 0 ? price[0].idItem : price[1].idItem) == null)
				{
					close(pack.offerpackId);
					receive(pack.items);
				}
				return offerpacks();
			});

			// A perk the player owns, attached to a slot of a weapon (perk 0 empties the slot).
			Game.handlers[(int)EMessageCode.AttachPerk] = bytes =>
			{
				var request = Serialization.Deserialize<AttachPerk>(bytes);
				var weapon = data.model.items.First(i => i.common.id == request.weaponId);
				if (request.perkId != 0 && !player.storehouse.ContainsKey(request.perkId))
					return Game.warning("perk " + request.perkId + " is not owned");
				if (!player.attachedPerks.ContainsKey(weapon.common.id))
					player.attachedPerks[weapon.common.id] = new int[3];
				player.attachedPerks[weapon.common.id][request.slotIdx] = request.perkId;
				return Game.message((int)EMessageCode.AttachedPerksUpdate, new AttachedPerksUpdate { regionId = weapon.weapon.idRegion, attachedPerks = attachedPerksOf(weapon.weapon.idRegion) });
			};
			// The weapon's parts (one of each, all owned) taken and the weapon given.
			Game.handlers[(int)EMessageCode.JoinWeaponParts] = bytes =>
			{
				var request = Serialization.Deserialize<JoinWeaponParts>(bytes);
				var parts = data.model.items.First(i => i.common.id == request.weaponId).weapon.weaponParts;
				if (parts.Any(part => !player.storehouse.ContainsKey(part)))
					return Game.warning("the parts of weapon " + request.weaponId + " are not all owned");
				foreach (int part in parts)
					takeOne(part);
				give(request.weaponId, 1);
				return Game.message((int)EMessageCode.PlayerResponse, playerResponse());
			};
			// The weapon's infinite ammo, which the client adds one of as it asks, given.
			on<ReplenishAmmoRequest, OkayResponse>(EMessageCode.ReplenishAmmoRequest, EMessageCode.OkayResponse, request =>
			{
				give(data.model.items.First(i => i.common.id == request.weaponId).weapon.idInfiniteAmmo.Value, 1);
				return new OkayResponse();
			});
			// One of the tickets that the location asks for taken.
			Game.handlers[(int)EMessageCode.UseTicketRequest] = bytes =>
			{
				var request = Serialization.Deserialize<UseTicketRequest>(bytes);
				int ticket = location(request.locationId).idRequiredTickets;
				if (!player.storehouse.ContainsKey(ticket))
					return Game.warning("no ticket " + ticket + " for location " + request.locationId);
				takeOne(ticket);
				return Game.message((int)EMessageCode.PlayerResponse, playerResponse());
			};
			// The subscription's gold of a day paid into the wallet, and the gold owned.
			on<CollectSubRequest, CurrentSubResponse>(EMessageCode.CollectSubRequest, EMessageCode.CurrentSubResponse, request =>
			{
				give(data.model.special.gold.idItem, (uint)player.subscription.sub.gold);
				player.subscription.lastCollectTS = (int)now;
				return subscription();
			});
			on<GoldRequest, GoldResponse>(EMessageCode.GoldRequest, EMessageCode.GoldResponse, request => new GoldResponse { gold = player.wallet[data.model.special.gold.idItem] });
			Http.paths["/payments"] = fields => Serialization.Serialize(data.goldPacks);
			Http.paths["/payments/init"] = fields =>
			{
				string transaction = "tx" + (player.transactions.Count + 1);
				player.transactions[transaction] = fields["productId"];
				return Serialization.Serialize(new PC_Init_Reply { txid = transaction });
			};
			// The store's receipt of a paid purchase: the product of its transaction is given once.
			Http.paths["/payments/receipt"] = fields =>
			{
				var receipt = SimpleJSON.JSON.Parse(fields["receipt"] ?? "{}");
				string transaction = receipt["developerPayload"].Value, product;
				if (!player.transactions.TryGetValue(transaction, out product) || product != receipt["productId"].Value)
					return text("{\"status\":\"refused\"}");
				player.transactions.Remove(transaction);
				var goldPack = data.goldPacks.goldpacks.FirstOrDefault(g => g.id == product);
				var itemPack = data.goldPacks.itempacks.FirstOrDefault(i => i.id == product);
				if (goldPack != null)
					give(data.model.special.gold.idItem, goldPack.premium + (goldPack.premiumExtra ?? 0));
				else if (itemPack != null)
				{
					close(int.Parse(itemPack.offerpackId));
					receive(data.model.offerpacks.First(o => o.offerpackId.ToString() == itemPack.offerpackId).items);
				}
				return text("{\"status\":\"ok\"}");
			};
		}

		// Takes the price in that currency (one of these prices) from the wallet; null when paid, else why not.
		static string pay(IEnumerable<ItemRef> prices, int currency)
		{
			var price = prices.FirstOrDefault(p => p.idItem == currency);
			if (price == null)
				return "no price in " + currency;
			uint owned;
			player.wallet.TryGetValue(currency, out owned);
			if (owned < (price.amount ?? 0))
				return "not enough of " + currency;
			player.wallet[currency] = owned - (price.amount ?? 0);
			return null;
		}

		// A currency goes to the wallet (energy up to its maximum); a package gives what it holds, a silver
		// pack its silver; a chest
		// is opened into the mailbox; a licence's unlock item opens the licence's first level; any other
		// item goes to the storehouse.
		static void give(int id, uint amount)
		{
			var item = data.model.items.FirstOrDefault(i => i.common.id == id);
			if (item != null && item.package != null)
				foreach (var content in item.package.items)
					give(content.idItem, (content.amount ?? 1) * amount);
			else if (item != null && item.silverPack != null)
				give(data.model.special.silver.idItem, item.silverPack.silver * amount);
			else if (item != null && item.chest != null)
				openChest(item);
			else if (item != null && item.licence != null && !item.licence.point)
				unlockLicence(item.licence.idUnlock);
			else if (id == data.model.special.energy.idItem)
				player.wallet[id] = System.Math.Min(player.wallet[id] + amount, (uint)setting("energyMax"));
			else if (player.wallet.ContainsKey(id))
				player.wallet[id] += amount;
			else
				player.storehouse[id] = (player.storehouse.TryGetValue(id, out var had) ? had : 0) + amount;
		}

		// One of an item taken from the storehouse, where none is no entry.
		static void takeOne(int id)
		{
			if (--player.storehouse[id] == 0)
				player.storehouse.Remove(id);
		}

		// The player's subscription as of now.
		static CurrentSubResponse subscription()
		{
			player.subscription.currentTS = (int)now;
			return player.subscription;
		}

		// A licence opens at its first level; the first one bought brings the licences' tutorial.
		static void unlockLicence(int licence)
		{
			if (player.licenceLevels.Count == 0)
				Game.push(EMessageCode.LicencesTutorial, new LicencesTutorial());
			player.licenceLevels[licence] = 1;
			Game.push(EMessageCode.LicenceUnlockNotification, new LicenceUnlockNotification { licenceId = licence });
		}

		// The items go to the player, and a mail tells him what he received.
		static void receive(ItemRef[] items)
		{
			foreach (var item in items)
				give(item.idItem, item.amount ?? 1);
			mail(new ResponsePeekMessagesFromMailbox.Message { sender = "", purchaseReceived = new ResponsePeekMessagesFromMailbox.Message.PurchaseReceived { item = items } });
		}

		// A chest holds as many cards as its colours count: the perks and weapon parts of its region,
		// in turn; the opened chest is mailed.
		static void openChest(Item chest)
		{
			var region = data.model.gameMap.regions.FirstOrDefault(r => r.common.xmlid == chest.chest.regionId);
			var cards = data.model.items.Where(i => i.perk != null && (region == null || i.perk.idRegion == region.common.id) && i.perk.level == 1
				|| i.weaponPart != null && (region == null || data.model.items.Any(w => w.weapon != null && w.weapon.idRegion == region.common.id && w.weapon.weaponParts != null && w.weapon.weaponParts.Contains(i.common.id)))).ToList();
			uint count = chest.chest.blue + chest.chest.green + chest.chest.purple + chest.chest.gold + chest.chest.random;
			var items = Enumerable.Range(0, (int)count).Select(n => new ItemRef { idItem = cards[(player.nextMessageId + n) % cards.Count].common.id, amount = 1 }).ToArray();
			foreach (var item in items)
				give(item.idItem, 1);
			mail(new ResponsePeekMessagesFromMailbox.Message { sender = "", chestOpened = new ResponsePeekMessagesFromMailbox.Message.ChestOpened { chestId = chest.common.id, items = items } });
		}

		static RegionStateResponse.AttachedPerks[] attachedPerksOf(int regionId)
		{
			return player.attachedPerks.Where(a => data.model.items.Any(i => i.common.id == a.Key && i.weapon.idRegion == regionId))
				.Select(a => new RegionStateResponse.AttachedPerks { weaponId = a.Key, perkIds = a.Value }).ToArray();
		}

		static OfferpacksRefreshResponse offerpacks()
		{
			return new OfferpacksRefreshResponse { offerpacks = player.offerpacks };
		}

		static void close(int offerpackId)
		{
			foreach (var state in player.offerpacks.Where(o => o.offerpackId == offerpackId))
				state.state = OfferpackClosed;
		}
	}
}
