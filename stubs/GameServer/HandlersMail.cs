// The game server's stand-in: the player's mailbox. A handler that rewards the player puts a message in
// it; the client peeks it (Handlers.add), and accepting a message gives its rewards.
using System.Linq;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace GameServer
{
	static partial class Handlers
	{
		static void mail(ResponsePeekMessagesFromMailbox.Message message)
		{
			message.id = ++player.lastMailId;
			message.sender = "system";
			player.mail.Add(message);
		}

		// Currencies (the wallet's items) go to the wallet, the rest to the storehouse.
		static void give(ItemRef[] items)
		{
			foreach (var item in items ?? new ItemRef[0])
			{
				var bag = player.wallet.ContainsKey(item.idItem) ? player.wallet : player.storehouse;
				bag[item.idItem] = (bag.TryGetValue(item.idItem, out var owned) ? owned : 0) + (item.amount ?? 1);
			}
		}

		static void addMail()
		{
			on<RequestAcceptMessagesFromMailbox, PlayerResponse>(EMessageCode.RequestAcceptMessagesFromMailbox, EMessageCode.PlayerResponse, request =>
			{
				foreach (var message in player.mail.Where(m => request.messages.Contains(m.id)))
					give(message.extEventReward?.list ?? message.challengeReward?.rewards);
				player.mail.RemoveAll(m => request.messages.Contains(m.id));
				return playerResponse();
			});
			on<RequestDeleteMessagesFromMailbox, OkayResponse>(EMessageCode.RequestDeleteMessagesFromMailbox, EMessageCode.OkayResponse, request =>
			{
				player.mail.RemoveAll(m => request.messages.Contains(m.id));
				return new OkayResponse();
			});
		}
	}
}
