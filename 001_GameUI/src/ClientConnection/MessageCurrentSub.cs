/*
 * Fetches the player's current subscription and stores it as the model's active subscription, or
 * null when the reply has none. Each instance keeps its own listener, which its own reply calls.
 * The static field is still overwritten on every construction for other code that reads it.
 */
using System;

namespace ClientConnection
{
public class MessageCurrentSub:MessageQuery<CurrentSubRequest,CurrentSubResponse>
{
    public delegate void OnSuccess();
    /// <summary>
    /// Static, it holds the last request's listener; each request's reply goes to its own.
    /// </summary>
    public static OnSuccess m_successListener;

    /// <summary>
    /// Captured per instance, so overlapping requests don't steal each other's callbacks the way
    /// the static field would.
    /// </summary>
    private readonly OnSuccess m_instanceSuccessListener;
        
    public MessageCurrentSub(OnSuccess successListener = null):base(EnumTypes.EMessageCode.CurrentSubRequest,EnumTypes.EMessageCode.CurrentSubResponse)
    {
        m_successListener = successListener;
        m_instanceSuccessListener = successListener;
        m_data = new CurrentSubRequest ();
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
            // The three timestamps are nullable in the reply. Value throws when one is missing
            // while sub is present.
            Model.Subscription.currentActive.startTS  = msg.startTS.Value;
            Model.Subscription.currentActive.lastCollectTS  = msg.lastCollectTS.Value;
            Model.Subscription.currentActive.serverTimeTS    = msg.currentTS.Value;
            // Pairs the server's current time with the client's whole seconds since startup, both
            // taken when the reply is handled.
            Model.Subscription.currentActive.clientTimeTS    = Convert.ToInt32(UnityEngine.Time.realtimeSinceStartup);
        }
        else
        {
            Model.Subscription.currentActive = null;
        }
        
        
        if(m_instanceSuccessListener != null)
            m_instanceSuccessListener();
    }
}
}
