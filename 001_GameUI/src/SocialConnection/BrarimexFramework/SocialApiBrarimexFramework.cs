/*
 * Implements SocialApi for a hosting web page by sending every operation to a named JavaScript
 * endpoint through its own JSInterchange. Startup is a two-step handshake: initializeStartupInfo
 * signals "unityReady", and setStartupInfo later receives the JSON and publishes it through
 * startupInfoChanged. Replies about people are flat maps: a "count" key plus, for each index i,
 * the keys prefix+i+"_id", "_name" and "_photoURL". createSocialProfile turns each such group into
 * a SocialProfile. Every reply must reach the onReply of the same JSInterchange that sent the
 * request, because each instance keeps its own ids and pending callbacks.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SocialConnection.BrarimexFramework
{
  public class SocialApiBrarimexFramework : SocialApi
  {
    /// <summary>
    /// One instance per endpoint. The txid sequences are separate, so ids repeat across instances.
    /// </summary>
    public JSInterchange getPeopleInfoIX = new JSInterchange("unityGetPeopleInfo");
    public JSInterchange socialShareIX = new JSInterchange("unitySocialShare");
    public JSInterchange socialInviteIX = new JSInterchange("unitySocialInvite");
    public JSInterchange socialRequestIX = new JSInterchange("unitySocialRequest");
    public JSInterchange getFriendsIX = new JSInterchange("unityGetFriends");
    public JSInterchange initPaymentIX = new JSInterchange("unityInitPayment");
    public JSInterchange socialFBRequestIX = new JSInterchange("unitySocialFBRequest");
    public JSInterchange getFBInvitableFriendsIX = new JSInterchange("unityGetFBInvitableFriends");
    public JSInterchange refreshPageIX = new JSInterchange("unityRefreshPage");


    public SocialApiBrarimexFramework() : base()
    {
    }

    public override void initializeStartupInfo()
    {
      // Sends no arguments and no txid, so no reply is expected.
      Application.ExternalCall("unityReady", new object[] { });
    }

    public void setStartupInfo(string startupInfoJson)
    {
      this.startupInfoChanged(new StartupInfo(startupInfoJson));
    }

    public override void getFriends(SocialApi.OnPeopleResponse callback)
    {
      getFriendsIX.ask(new object[] { },
        delegate (IDictionary<string, string> arguments)
        {
          string argCount;
          // If "count" is missing, the callback is never invoked.
          if (arguments.TryGetValue("count", out argCount))
          {
            int count;
            // An unparsable count leaves 0, so an empty list is delivered.
            int.TryParse(argCount, out count);

            var result = new List<SocialProfile>();
            for (int i = 0; i < count; i++)
            {
              // For index 0 this reads "friend0_id", "friend0_name" and "friend0_photoURL".
              result.Add(createSocialProfile( arguments, "friend" + i ));
            }

            callback(result);
          }
        });
    }

    public override bool supportsInvitableFriends()
    {
      // Invitable friends are offered only when the base class reports the FB portal.
      return isPortalFB;
    }

    public override void getInvitableFriends(OnPeopleResponse callback)
    {
      getFBInvitableFriendsIX.ask(new object[] { },
        delegate (IDictionary<string, string> arguments)
        {
          string argCount;
          if (arguments.TryGetValue("count", out argCount))
          {
            int count;
            int.TryParse(argCount, out count);
            var result = new List<SocialProfile>();
            for (int i = 0; i < count; i++)
            {
              // Uses the same "friend" prefix as getFriends, but tags the ids as INVITABLE.
              result.Add(createSocialProfile(arguments, "friend" + i, SocialProfile.EIDType.INVITABLE));
            }
            callback(result);
          }
        });
    }

    /// <summary>
    /// Both limits are a fixed 50 on this platform.
    /// </summary>
    public override int getMaxFriendsNumberForRequest()
    {
      return 50;
    }
    public override int getMaxFriendsNumberForInvite()
    {
      return 50;
    }
    /// <summary>
    /// The indexer throws KeyNotFoundException if any of the three keys is missing. The exception
    /// leaves the reply callback and surfaces in onReply.
    /// </summary>
    private SocialProfile createSocialProfile(IDictionary<string, string> arguments, string prefix,
        SocialProfile.EIDType typeofId = SocialProfile.EIDType.UNKNOWN)
    {
       return new SocialProfile
       {
         id = arguments[prefix + "_id"],
         typeOfId = typeofId,
         Name = arguments[prefix + "_name"],
         PicturePath = arguments[prefix + "_photoURL"]
       };
    }

    public override void getPeopleInfoList(List<string> ids, OnPeopleResponse callback)
    {
      // The whole id list travels as one array argument after the txid.
      getPeopleInfoIX.ask(new object[] { ids.ToArray() },
        delegate (IDictionary<string, string> arguments)
        {
          List<SocialProfile> profiles = new List<SocialProfile>();

          string argCount;
          if (arguments.TryGetValue("count", out argCount))
          {
            int count;
            int.TryParse(argCount, out count);

            for (int i = 0; i < count; i++)
            {
              // Profile keys here use the "guy" prefix, for example "guy0_id".
              profiles.Add(createSocialProfile(arguments, "guy" + i));
            }
          }
          else
          {
            Log.Warning("Missing 'count' parameter in getPeopleInfo answer");
          }

          // Unlike getFriends, this always calls back, with an empty list when "count" is absent.
          callback(profiles);
        });
    }

    public override void socialShare(string message, OnSocialShareStatus callback, string shareName = null)
    {
      // The check reads the startup info of SocialApi.Instance. When sharing is unsupported, the
      // method returns and the callback is never called.
      if(!SocialApi.Instance.startupInfo.socialShareSupported)
        return;

      socialShareIX.ask(new object[] { message, shareImageUrl(shareName) },
        delegate(IDictionary<string, string> replyArgs)
        {
          // Any reply counts as completion; its content is not inspected.
          callback();
        }
      );
    }

    public override void socialInviteAnyone(string message)
    {
      // The empty callback still lets a reply remove the pending entry.
      socialInviteIX.ask(new object[] { message },
        delegate(IDictionary<string, string> replyArgs)
        {
        }
      );
    }

    public override void socialRequest(string message, string title, string imgUrl, string uidsGroup, string[] uids, OnPeopleResponse callback, string actionType = null,
            string objectId = null)
    {
      // The order of this array sets the argument positions that the page sees after the txid.
      // Omitted optional values are sent as null.
      socialRequestIX.ask(new object[] { message, title, imgUrl, uidsGroup, uids, actionType, objectId }
      , delegate (IDictionary<string, string> arguments)
        {
          string argCount;
          List<SocialProfile> profiles = new List<SocialProfile>();
          if (arguments.TryGetValue("count", out argCount))
          {
            int count;
            int.TryParse(argCount, out count);

            for (int i = 0; i < count; i++)
            {
              profiles.Add(createSocialProfile(arguments, "guy" + i));
            }
          }
          else
          {
            Log.Warning("Missing 'count' parameter in unitySocialRequest answer");
          }

          callback(profiles);
        });
    }

    public override void socialFBRequest(string message, string[] uids, OnPeopleCountResponse callback)
    {
      socialFBRequestIX.ask(new object[] { message, uids }
      , delegate(IDictionary<string, string> arguments)
      {
        string argCount;
        // count stays 0 when the key is missing or its value does not parse, and the callback
        // always runs.
        int count = 0;
        if (arguments.TryGetValue("count", out argCount))
        {
            int.TryParse(argCount, out count);
        }
        else
        {
          Log.Warning("Missing 'count' parameter in unitySocialFBRequest answer");
        }
        callback(count);
      });
    }

    public override void refreshPage()
    {
      refreshPageIX.ask(new object[] { },
        delegate (IDictionary<string, string> result)
        {
          return;
        });
    }

    public override void initPayment(string paymentStructure)
    {
      // A null callback means a reply only clears the pending entry.
      initPaymentIX.ask(new object [] { paymentStructure }, null);
    }
  }
}
