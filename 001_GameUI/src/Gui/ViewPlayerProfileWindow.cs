/*
 * Builds the player profile window: a header with avatar, name, flag, level and a capped
 * experience bar, plus four tab views in one content container. Each tab is a ViewTabData that
 * pairs its view with a navigation button, and the activeTab setter shows exactly one view and
 * highlights its button. Actions from the profile and licence tabs are turned into this window's
 * UserAction and passed to onUserAction. A game-event listener keeps the achievements notification
 * count current and is removed in dispose.
 */
using System;
using System.Collections.Generic;
using Model;
using PlayerProfile;
using UnityEngine;

namespace Gui
{
  public class ViewPlayerProfileWindow : ViewBase<ViewConnectorPlayerProfileWindow>
  {
    public ViewPlayerProfileWindow.OnUserAction onUserAction;
    /// <summary>
    /// Holds entries for PROFILE, CAREER, ALBUM and ACHIEVEMENTS only. TROPHIES has none, so using
    /// it as a key would fail the lookups.
    /// </summary>
    private Dictionary<ViewPlayerProfileWindow.EActiveTab, ViewTabData> navigationButtons = new Dictionary<ViewPlayerProfileWindow.EActiveTab, ViewTabData>();
    private ViewPlayerProfileMain m_viewPlayerProfileMain;
    private ViewPlayerProfileAlbum m_viewPlayerProfileAlbum;
    private ViewPlayerProfileAchievements m_viewPlayerProfileAchievements;
    private ViewPlayerProfileLicence m_viewPlayerProfileLicence;
    private ClientSidePlayerProfileResponse m_playerProfile;
    /// <summary>
    /// Starts at the enum default PROFILE, so the profile tab is shown first.
    /// </summary>
    private ViewPlayerProfileWindow.EActiveTab m_activeTab;

    public ViewPlayerProfileWindow(ClientSidePlayerProfileResponse playerProfile)
      : base("GUI/PlayerProfile/PlayerProfileWindow", GuiUtils.SortLayer.MAIN, null)
    {
      this.m_playerProfile = playerProfile;
      // Order matters: the views must exist before setupNavitagion stores them, and
      // updateActiveTab reads the filled dictionary.
      this.buildGui();
      this.setupPlayer();
      this.setupNavitagion();
      this.updateActiveTab();
      GameContext.Get.localGameEvents.addListener(new LocalGameEvents.OnGameEvent(this.onProfileChange));
    }

    public ViewPlayerProfileAlbum viewPlayerProfileAlbum
    {
      get
      {
        return this.m_viewPlayerProfileAlbum;
      }
    }

    public ViewPlayerProfileLicence viewPlayerProfileLicence
    {
      get
      {
        return this.m_viewPlayerProfileLicence;
      }
    }

    private void buildGui()
    {
      this.m_viewPlayerProfileMain = new ViewPlayerProfileMain("GUI/PlayerProfile/ProfileMain", this.connector.contentContainer.gameObject.transform, this.m_playerProfile);
      this.m_viewPlayerProfileMain.onUserAction = new ViewPlayerProfileMain.OnUserAction(this.onProfileMainAction);
      // The album starts its server request in its own constructor.
      this.m_viewPlayerProfileAlbum = new ViewPlayerProfileAlbum("GUI/PlayerProfile/ProfileAlbum", this.connector.contentContainer.gameObject.transform, this.m_playerProfile, null);
      this.m_viewPlayerProfileAlbum.onUserAction = new ViewPlayerProfileAlbum.OnUserAction(this.onProfileAlbumAction);
      this.m_viewPlayerProfileAchievements = new ViewPlayerProfileAchievements("GUI/PlayerProfile/achievements/ProfileAchievements", this.connector.contentContainer.gameObject.transform, this.m_playerProfile);
      this.m_viewPlayerProfileLicence = new ViewPlayerProfileLicence(this.connector.contentContainer.gameObject.transform, new System.Action<Locations.Region>(this.onProfileLicenceAction));
    }

    private void setupPlayer()
    {
      this.connector.avatarIcon.sprite = this.m_playerProfile.player.IconSprite;
      this.connector.usernameText.text = this.m_playerProfile.player.shortName();
      GuiUtils.setFlag(this.connector.flag, this.m_playerProfile.player.country);
      int expPercentage = this.getExpPercentage();
      this.connector.expProgressBar.progress = expPercentage / 100f;
      this.connector.progressText.text = expPercentage.ToString() + "%";
      this.connector.levelText.text = this.m_playerProfile.playerLevel.ToString();
      // The career button (index 1) is shown only when the profile belongs to the local player;
      // showCareer repeats this check.
      this.connector.navigationButtons[1].gameObject.SetActive(this.m_playerProfile.player.PortalId == PlayerInfo.Get.profile.PortalId);
    }

    private int getExpPercentage()
    {
      // Integer percent, capped at 99: 250 of 250 gives 100 and is shown as 99, while 120 of 250
      // gives 48. levelMaxExp must be non-zero.
      int percent = 100 * this.m_playerProfile.playerExp / this.m_playerProfile.levelMaxExp;
      if (percent >= 100)
        percent = 99;
      return percent;
    }

    private void setupNavitagion()
    {
      if (this.connector.navigationButtons.Length < 3)
        throw new Exception("ViewPlayerProfileWindow requires 3 buttons");
      // Button placeholders map by index to PROFILE 0, CAREER 1, ALBUM 2 and ACHIEVEMENTS 3, which
      // is not the enum order. Add throws on a repeated key, so this runs once.
      this.navigationButtons.Add(ViewPlayerProfileWindow.EActiveTab.PROFILE, new ViewTabData()
          {
            view = this.m_viewPlayerProfileMain,
            button = new ViewNavigationButton(this.connector.navigationButtons[0].getComponentFromInstance<ViewConnectorNavigationButton>())
          });
      this.navigationButtons.Add(ViewPlayerProfileWindow.EActiveTab.CAREER, new ViewTabData()
          {
            view = this.m_viewPlayerProfileLicence,
            button = new ViewNavigationButton(this.connector.navigationButtons[1].getComponentFromInstance<ViewConnectorNavigationButton>())
          });
      this.navigationButtons.Add(ViewPlayerProfileWindow.EActiveTab.ALBUM, new ViewTabData()
          {
            view = this.m_viewPlayerProfileAlbum,
            button = new ViewNavigationButton(this.connector.navigationButtons[2].getComponentFromInstance<ViewConnectorNavigationButton>())
          });
      this.navigationButtons.Add(ViewPlayerProfileWindow.EActiveTab.ACHIEVEMENTS, new ViewTabData()
          {
            view = this.m_viewPlayerProfileAchievements,
            button = new ViewNavigationButton(this.connector.navigationButtons[3].getComponentFromInstance<ViewConnectorNavigationButton>())
          });
      this.navigationButtons[ViewPlayerProfileWindow.EActiveTab.PROFILE].button.setText(Common.GetText("window.player.profile.tab.profile"));
      this.navigationButtons[ViewPlayerProfileWindow.EActiveTab.PROFILE].button.onClickAction = new ViewNavigationButton.OnClickAction(this.showProfile);
      this.navigationButtons[ViewPlayerProfileWindow.EActiveTab.ALBUM].button.setText(Common.GetText("window.player.profile.tab.album"));
      this.navigationButtons[ViewPlayerProfileWindow.EActiveTab.ALBUM].button.onClickAction = new ViewNavigationButton.OnClickAction(this.showAlbum);
      this.navigationButtons[ViewPlayerProfileWindow.EActiveTab.CAREER].button.setText(Common.GetText("window.player.profile.tab.career"));
      this.navigationButtons[ViewPlayerProfileWindow.EActiveTab.CAREER].button.onClickAction = new ViewNavigationButton.OnClickAction(this.showCareer);
      this.navigationButtons[ViewPlayerProfileWindow.EActiveTab.ACHIEVEMENTS].button.setText(Common.GetText("window.player.profile.tab.achievements"));
      this.navigationButtons[ViewPlayerProfileWindow.EActiveTab.ACHIEVEMENTS].button.onClickAction = new ViewNavigationButton.OnClickAction(this.showAchievements);
    }

    public ViewPlayerProfileWindow.EActiveTab activeTab
    {
      get
      {
        return this.m_activeTab;
      }
      set
      {
        // Re-selecting the current tab does nothing. Otherwise the old button is switched off
        // before updateActiveTab sets every tab.
        if (this.m_activeTab == value)
          return;
        this.navigationButtons[this.m_activeTab].button.isActive = false;
        this.m_activeTab = value;
        this.updateActiveTab();
      }
    }

    private void showProfile()
    {
      this.activeTab = ViewPlayerProfileWindow.EActiveTab.PROFILE;
    }

    private void showAlbum()
    {
      this.activeTab = ViewPlayerProfileWindow.EActiveTab.ALBUM;
    }

    private void showCareer()
    {
      if (this.m_playerProfile.player.PortalId != PlayerInfo.Get.profile.PortalId)
        return;
      this.activeTab = ViewPlayerProfileWindow.EActiveTab.CAREER;
    }

    private void showAchievements()
    {
      this.activeTab = ViewPlayerProfileWindow.EActiveTab.ACHIEVEMENTS;
    }

    private void updateActiveTab()
    {
      foreach (ViewPlayerProfileWindow.EActiveTab key in new ViewPlayerProfileWindow.EActiveTab[4]
      {
        ViewPlayerProfileWindow.EActiveTab.PROFILE,
        ViewPlayerProfileWindow.EActiveTab.ALBUM,
        ViewPlayerProfileWindow.EActiveTab.ACHIEVEMENTS,
        ViewPlayerProfileWindow.EActiveTab.CAREER
      })
      {
        this.navigationButtons[key].button.isActive = this.m_activeTab == key;
        // Showing the album view makes it dispatch the region-change event for its current page.
        this.navigationButtons[key].view.visible = this.m_activeTab == key;
      }
      // Refreshed on every tab switch as well as on owned-items events.
      this.navigationButtons[ViewPlayerProfileWindow.EActiveTab.ACHIEVEMENTS].button.setNotification(PlayerInfo.Get.achievementRewardsNum);
    }

    private void onProfileMainAction(ViewPlayerProfileMain.UserAction action)
    {
      if (this.onUserAction == null)
        return;
      // Main-tab actions are copied one to one, carrying the clicked weapon for WEAPON_CLICK.
      switch (action.action)
      {
        case ViewPlayerProfileMain.UserAction.EAction.WEAPON_CLICK:
          ViewPlayerProfileWindow.OnUserAction onUserAction1 = this.onUserAction;
          ViewPlayerProfileWindow.UserAction userAction1 = new ViewPlayerProfileWindow.UserAction();
          userAction1.action = ViewPlayerProfileWindow.UserAction.EAction.WEAPON_CLICK;
          userAction1.clickedWeapon = action.clickedWeapon;
          onUserAction1(userAction1);
          break;
        case ViewPlayerProfileMain.UserAction.EAction.CUPS_CLICK:
          this.onUserAction(new ViewPlayerProfileWindow.UserAction()
          {
            action = ViewPlayerProfileWindow.UserAction.EAction.CUPS_CLICK
          });
          break;
      }
    }

    private void onProfileAlbumAction(ViewPlayerProfileAlbum.UserAction action)
    {
    }

    private void onProfileLicenceAction(Locations.Region region)
    {
      // Null regions and regions whose licence cannot be unlocked are dropped; others go up as
      // LICENCE_CLICK with the region attached.
      if (region == null || !region.licenceState.canUnlock())
        return;
      this.onUserAction(new ViewPlayerProfileWindow.UserAction()
      {
        action = ViewPlayerProfileWindow.UserAction.EAction.LICENCE_CLICK,
        clickedRegion = region
      });
    }

    public static string getEmptyText()
    {
      return "--";
    }

    private void onProfileChange(GameEvent ev)
    {
      // Only GameEvent_OwnedItemsChanged updates the achievements count; other events are ignored.
      if (!(ev is GameEvent_OwnedItemsChanged))
        return;
      this.navigationButtons[ViewPlayerProfileWindow.EActiveTab.ACHIEVEMENTS].button.setNotification(PlayerInfo.Get.achievementRewardsNum);
    }

    public override void dispose()
    {
      // A new delegate over the same method and target matches the one added in the constructor,
      // so the listener is removed.
      GameContext.Get.localGameEvents.removeListener(new LocalGameEvents.OnGameEvent(this.onProfileChange));
      this.m_viewPlayerProfileMain.dispose();
      base.dispose();
    }

    public enum EActiveTab
    {
      PROFILE,
      ALBUM,
      TROPHIES,
      ACHIEVEMENTS,
      CAREER,
    }

    public delegate void OnUserAction(ViewPlayerProfileWindow.UserAction action);

    public class UserAction
    {
      public ViewPlayerProfileWindow.UserAction.EAction action;
      /// <summary>
      /// clickedWeapon is set only for WEAPON_CLICK, and clickedRegion only for LICENCE_CLICK.
      /// </summary>
      public Items.Weapon clickedWeapon;
      public Locations.Region clickedRegion;

      public enum EAction
      {
        WEAPON_CLICK,
        CUPS_CLICK,
        LICENCE_CLICK,
      }
    }
  }
}
