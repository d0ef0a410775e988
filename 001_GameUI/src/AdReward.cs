/*
 * Converts a server ad reward into the client model, copying the tag and percent bonus and
 * converting each item reference.
 */
using ClientConnection;
using Items;
using System.Collections.Generic;


public class AdReward
{
    public string tag;
    public int percentBonus;
    public List<Items.ItemRef> rewards;

    public static AdReward fromServer(ClientConnection.ModelResponse.AdReward reward){
        AdReward r = new AdReward();
        r.tag = reward.tag;
        r.percentBonus = reward.percentBonus;
        // Always non-null, so a reward whose server items are null comes out with an empty list.
        r.rewards = new List<Items.ItemRef>();
        if (reward.rewards != null){
          foreach (ClientConnection.ItemRef refItem in reward.rewards){
            Items.ItemRef ir = Items.ItemRef.fromServer(refItem);
            r.rewards.Add(ir);
          }
        }
        return r;
    }
}
