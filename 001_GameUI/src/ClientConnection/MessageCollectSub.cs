/*
 * Collects the current subscription payout. The subscription in the reply becomes the model's
 * active subscription, or clears it when absent, and then the shared listener runs.
 */
using System;
namespace ClientConnection
{
public class MessageCollectSub:MessageQuery<CollectSubRequest,CurrentSubResponse>
{
    public delegate void OnSuccess();
    /// <summary>
    /// Static: a newer request replaces the listener, and a pending older reply will call the newer
    /// one.
    /// </summary>
    public static OnSuccess m_successListener;
        
    public MessageCollectSub(OnSuccess successListener):base(EnumTypes.EMessageCode.CollectSubRequest,EnumTypes.EMessageCode.CurrentSubResponse)
    {
        m_successListener = successListener;
        m_data = new CollectSubRequest ();
    }
    
    protected override void HandleExpectedResponse( CurrentSubResponse msg )
    {
        if (msg.sub != null)
        {
            Model.Subscription.currentActive = new Model.Subscription();
            Extensions.Extensions.FromServer(Model.Subscription.currentActive, msg.sub.common);
            Model.Subscription.currentActive.gold  = msg.sub.gold;
            Model.Subscription.currentActive.payouts  = msg.sub.payouts;
            Model.Subscription.currentActive.interval = msg.sub.interval;
            Model.Subscription.currentActive.oldGold  = msg.sub.oldGold;
            // Value throws if the reply lacks this timestamp, so a reply that includes sub must
            // also carry startTS, lastCollectTS and currentTS.
            Model.Subscription.currentActive.startTS  = msg.startTS.Value;
            Model.Subscription.currentActive.lastCollectTS  = msg.lastCollectTS.Value;
            Model.Subscription.currentActive.serverTimeTS    = msg.currentTS.Value;
            // Records the client's seconds since startup at the moment of the reply.
            // Convert.ToInt32 rounds to the nearest integer, with halves going to even, so 12.5
            // becomes 12 and 13.5 becomes 14.
            Model.Subscription.currentActive.clientTimeTS    = Convert.ToInt32(UnityEngine.Time.realtimeSinceStartup);
        }
        else
        {
            Model.Subscription.currentActive = null;
        }
        
        
        if(m_successListener != null)
            m_successListener();
    }
}
}
