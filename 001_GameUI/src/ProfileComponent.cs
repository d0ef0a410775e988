/*
 * Shows a player's name, flag and avatar once their profile loads, keeping at most one load
 * request open.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProfileComponent : MonoBehaviour
{
    public string portalId;
    public Text playerName;
    public Image avatar;
    public Image flag;
    private bool m_requestSend;

    private Model.Profile m_requestedProfile;

    public void setHasPlayerProfile(bool isActive)
    {
        playerName.gameObject.SetActive(isActive);
        if (avatar != null)
            avatar.gameObject.SetActive(isActive);
        if (flag != null)
            flag.gameObject.SetActive(isActive);
    }

    public void load(Model.Profile p)
    {
        // A new load first unregisters from the previous profile, so only the latest profile is
        // listened to.
        if (m_requestSend)
        {
            removeProfileRequest();
        }
        portalId = p.PortalId;
        m_requestSend = true;
        m_requestedProfile = p;
        p.loadProfile(onProfileLoad);
    }

    private void removeProfileRequest()
    {
        m_requestedProfile.removeListener(onProfileLoad);
        m_requestSend = false;
        m_requestedProfile = null;
    }

    private void onProfileLoad(Model.Profile profile)
    {
        // The request counts as done only when social data is present; until then the listener
        // stays registered, and OnDestroy or the next load removes it. The display fields are
        // updated on every call.
        if (profile.social != null)
        {
            m_requestSend = false;
            m_requestedProfile = null;
        }

        if (flag != null)
            GuiUtils.setFlag(flag, profile.country);
        playerName.text = profile.Username;
        if (avatar != null && profile.IconSprite != null)
            avatar.sprite = profile.IconSprite;
    }

    void OnDestroy()
    {
        if (m_requestSend)
        {
            removeProfileRequest();
        }
    }
}
