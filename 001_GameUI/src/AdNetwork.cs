/*
 * Runs rewarded (incentivized) video ads through the Heyzap SDK and reports each ad attempt to the
 * game server. init starts the SDK with automatic fetching turned off, so every fetch goes through
 * fetchIfNotAvailable and fetch, and only once the tutorial adventure is accomplished. show stores
 * one-shot callbacks that onAdStatusChange later fires from SDK status strings, together with
 * per-tag view limits and a delayed player refresh. Reward data from the server is kept per tag in
 * a separate lookup.
 */
using Heyzap;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using ClientConnection;
using Missions;

[Serializable]
public class AdNetwork
{
    /// <summary>
    /// Serialized with JsonUtility and sent Base64-encoded as the "pub0" custom parameter on each
    /// fetch.
    /// </summary>
    [Serializable]
    public class ServerParams
    {
        [Serializable]
        public class Definition
        {
            public string id;
            public string article;
        }

        public Definition definition;
        public string game_id;
        public string player_id;
        public string config_id;
        public string client_ip;
        public string amount;
        public string operating_system;
        public string category;
    }

    private const string HeyzapAdsAndroidAppId = "YOUR_HEYZAP_PUBLISHER_ID";

    /// <summary>
    /// Remaining views per ad tag; a tag with no entry has no limit, and a completed ad lowers its
    /// tag's count by one.
    /// </summary>
    public Dictionary<string, int> limits = new Dictionary<string, int>();
    private Dictionary<string, AdReward> tagToModel = new Dictionary<string, AdReward>(); 

    private string gameId;

    /// <summary>
    /// Uses the dictionary indexer, so a tag that updateModel never received throws
    /// KeyNotFoundException.
    /// </summary>
    public AdReward getModel(string tag)
    {
        return tagToModel[tag];
    }

    /// <summary>
    /// Each reward replaces any earlier entry with the same tag; tags absent from the message keep
    /// their old model.
    /// </summary>
    public void updateModel(ClientConnection.ModelResponse.AdReward[] rewardsMsg)
    {
        foreach (var prod in rewardsMsg)
        {
            var mr = AdReward.fromServer(prod);
            tagToModel[prod.tag] = mr;
        }
    }

    public void init(string gameId)
    {
        // Only the first call with a non-null id starts the SDK, so later calls do nothing.
        if (this.gameId == null)
        {
            this.gameId = gameId;
            HeyzapAds.Start(HeyzapAdsAndroidAppId, HeyzapAds.FLAG_DISABLE_AUTOMATIC_FETCHING);
            HZIncentivizedAd.SetDisplayListener(onAdStatusChange);
            fetchIfNotAvailable();
        }
    }

    public const string TAG_DEFAULT = "default";
    public const string TAG_HUD_ICON = "hud_icon";
    public const string TAG_HUNT_BONUS = "hunt_bonus";
    private int fetchCounter = 0;

    private Action onComplete = null;
    private Action onIncomplete = null;

    int fetchFailNum = 0;

    /// <summary>
    /// Called by the SDK for each ad state change; attempts are reported to the server as shown
    /// (true) or failed (false).
    /// </summary>
    void onAdStatusChange(string adState, string adTag)
    {
        if (adState.Equals("show"))
        {
            Network.AskQuery(new MessageAdAttempt(adTag, true));
        }
        if (adState.Equals("hide"))
        {
        }
        if (adState.Equals("failed"))
        {
            Network.AskQuery(new MessageAdAttempt(adTag, false));
        }
        if (adState.Equals("available"))
        {
            fetchFailNum = 0;

        }
        if (adState.Equals("fetch_failed"))
        {

            // The count goes back to zero on "available", so it tracks consecutive failures.
            fetchFailNum++;

            if (fetchFailNum < 7)
            {
                // The wait grows as e^n seconds: about 2.7 s after the first failure and about 403
                // s after the sixth; from the seventh on, nothing is scheduled.
                Double delay = Mathf.Exp(fetchFailNum);

                StartGame.Get.StartCoroutine(fetchWithDelay((float)delay));
            }

        }
        if (adState.Equals("audio_starting"))
        {
        }
        if (adState.Equals("audio_finished"))
        {
        }
        if (adState.Equals("incentivized_result_incomplete"))
        {
            if (onIncomplete != null)
            {
                onIncomplete();
                // Cleared after one call so that a later status event cannot fire the same
                // callback twice.
                onIncomplete = null;
            }

            fetchIfNotAvailable();
        }
        if (adState.Equals("incentivized_result_complete"))
        {
            if (onComplete != null)
            {
                onComplete();
                onComplete = null;
            }
            if (limits.ContainsKey(adTag))
            {
                limits[adTag]--;
            }
            this.fetchIfNotAvailable();
            GameContext.Get.localGameEvents.dispatchEvent(new AdRewardEvent());
            // The player is requested again 2 s and then 7 s after a completed ad, on unscaled
            // time.
            StartGame.Get.StartCoroutine(pingServerWithDelay());

        }
    }

    public bool isAvailable(string tag = TAG_DEFAULT)
    {
        // Both conditions must hold: the tag still has views left (or has no limit), and the SDK
        // has an ad loaded.
        return (!limits.ContainsKey(tag) || limits[tag] > 0) && HZIncentivizedAd.IsAvailable();
    }

    private String encodeCustomParams(ServerParams obj)
    {
        var json = JsonUtility.ToJson(obj);
        var bytes = Encoding.UTF8.GetBytes(json);
        Log.Info("fetching rewarded (incentivized) ad: " + json);
        return Convert.ToBase64String(bytes);
    }

    public void fetchIfNotAvailable()
    {
        // No ad is fetched until the adventure with this xml id exists and is ACCOMPLISHED.
        var adventure = Missions.Adventure.findByXmlId("adventure.tu.0");
        if (adventure == null || adventure.state != ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED)
        {
            return;
        }
        if (HZIncentivizedAd.IsAvailable() == false)
        {
            fetch();
        }
    }

    bool setCustomParameter()
    {
        // Without a portal id no parameters are built, and fetch() then skips the SDK fetch.
        if (string.IsNullOrEmpty(PlayerInfo.Get.profile.PortalId))
        {
            return false;
        }
        var pd = Application.platform == RuntimePlatform.Android ? "android" : "ios";

        var obj = new ServerParams
        {
            definition = new ServerParams.Definition() { id = (fetchCounter++).ToString(), article = "advertisement" },
            game_id = gameId,
            player_id = PlayerInfo.Get.profile.PortalId,
            config_id = pd,
            client_ip = string.Empty,
            amount = "1",
            operating_system = pd,
            category = "main"
        };

        var encoded = encodeCustomParams(obj);
        HZIncentivizedAd.AddCustomParameter("pub0", encoded);
        return true;
    }

    public void fetch()
    {
        if (setCustomParameter())
            HZIncentivizedAd.Fetch();
    }

    IEnumerator fetchWithDelay(float delaySeconds)
    {
        yield return new WaitForSeconds(delaySeconds);
    }

    public bool show(string tag = TAG_DEFAULT, Action onComplete = null, Action onIncomplete = null)
    {
        // When no ad is loaded the method returns false, and neither callback is stored or called.
        bool result = false;
        if (HZIncentivizedAd.IsAvailable())
        {
            Network.AskQuery(new MessageLastSeenAd(tag));
            // Replaces any callbacks still pending from an earlier show.
            this.onComplete = onComplete;
            this.onIncomplete = onIncomplete;
            result = true;
            var options = new HZIncentivizedShowOptions()
            {
                Tag = tag
            };
            HZIncentivizedAd.ShowWithOptions(options);
        }
        return result;
    }

    IEnumerator pingServerWithDelay()
    {
        yield return new Utils.WaitUnscaled(2f);
        Network.AskQuery(new MessagePlayer(null));
        yield return new Utils.WaitUnscaled(5f);
        Network.AskQuery(new MessagePlayer(null));
    }
}
