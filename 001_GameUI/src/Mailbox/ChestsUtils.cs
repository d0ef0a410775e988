using System.Collections.Generic;

using Items;

namespace Mailbox
{
  public static class ChestsUtils
  {
    /// <summary>
    /// Returns at most n messages whose chest Id matches, in the mailbox's own order.
    /// </summary>
    public static List<PlayerMailbox.MessageReceivedChestOpened> getAwaitingChestsOfType(PlayerMailbox mailbox, Chest chest, int n = 99)
    {
      List<PlayerMailbox.MessageReceivedChestOpened> messages = mailbox.getMessagesOfType<PlayerMailbox.MessageReceivedChestOpened>();
      List<PlayerMailbox.MessageReceivedChestOpened> chests = new List<PlayerMailbox.MessageReceivedChestOpened>();

      for(int i = 0; i < messages.Count; i++)
      {
        if(messages[i].chest.Id == chest.Id)
        {
          chests.Add(messages[i]);
          // The count is checked only after adding, so an n of zero or below still returns the
          // first match.
          n--;
          if(n <= 0) break;
        }
      }

      return chests;
    }

    public static List<ItemRef> findChestsInRewards(List<ItemRef> rewards)
    {
      List<ItemRef> chests = new List<ItemRef>();

      for(int i = 0; i < rewards.Count; i++)
      {
        // Items that are not chests are skipped; each match is added as a new ItemRef with the
        // same item and amount.
        Chest chest = (rewards[i].Item as Chest);
        if(chest != null)
          chests.Add(new ItemRef(rewards[i].Item, rewards[i].Amount));
      }

      return chests;
    }
  }
}
