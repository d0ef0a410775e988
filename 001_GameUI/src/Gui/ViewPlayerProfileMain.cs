/*
 * Fills the profile tab from a ClientSidePlayerProfileResponse: the best hunted animal with its
 * tooltip, gold, silver and bronze cup counts, seven stat rows, duel points and rank. All of it is
 * set once in the constructor from the stored profile. A click on the cups button reaches the
 * owner as a CUPS_CLICK UserAction through onUserAction, and onWeaponClick builds a WEAPON_CLICK
 * that carries the favourite weapon.
 */
using System;
using Model;
using PlayerProfile;
using UnityEngine;

namespace Gui
{
  public class ViewPlayerProfileMain : ViewBase<ViewConnectorPlayerProfileMain>
  {
    public ViewPlayerProfileMain.OnUserAction onUserAction;
    private ViewProfileStatsRow[] stats;
    private ClientSidePlayerProfileResponse m_playerProfile;

    public ViewPlayerProfileMain(string prefabPath, Transform parentTransform, ClientSidePlayerProfileResponse playerProfile)
      : base(prefabPath, GuiUtils.SortLayer.MAIN, parentTransform)
    {
      this.m_playerProfile = playerProfile;
      this.stats = new ViewProfileStatsRow[this.connector.stats.Length];
      // Each stat placeholder's injected instance is wrapped in a ViewProfileStatsRow; setupStats
      // needs at least seven of them.
      for (int index = 0; index < this.connector.stats.Length; ++index)
        this.stats[index] = new ViewProfileStatsRow(this.connector.stats[index].injectedInstance.GetComponent<ViewConnectorProfileStatsRow>());
      this.connector.cupsButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.onCupsClick));
      // With no cups the button is disabled and fully grayscale (1); otherwise it is clickable
      // with grayscale 0.
      this.connector.cupsButton.interactable = this.m_playerProfile.cups.Count > 0;
      this.connector.cupsGrayscaleButton.grayscale = this.m_playerProfile.cups.Count <= 0 ? 1f : 0.0f;
      this.setupBestAnimal();
      this.setupCups();
      this.setupStats();
      this.setupPlayerStats();
    }

    private void setupPlayerStats()
    {
      this.connector.duelPointsText.text = EloFormat.eloDeltaToString(this.m_playerProfile.player.elo);
      // The rank name is split at '.', with the first part shown as the number and the second as
      // the text. It must contain at least one dot, or reading the second part fails.
      string[] strArray = GameContext.Get.getRankName(this.m_playerProfile.playerRank).Split('.');
      this.connector.rankNumberText.text = strArray[0];
      this.connector.rankText.text = strArray[1];
    }

    private void setupBestAnimal()
    {
      // Without a best animal the icon is hidden, the points read "-" and no tooltip factory is
      // set.
      if (this.m_playerProfile.best_animal != null)
      {
        this.connector.bestAnimalIcon.gameObject.SetActive(true);
        this.connector.bestAnimalIcon.GetComponent<SpriteFromBundleLoader>().path = this.m_playerProfile.best_animal.animal.getPathToIcon();
        this.connector.bestAnimalPointsText.text = this.m_playerProfile.best_animal.points.formatPts("0.00");
        this.connector.animalPointsTooltip.createTooltip = new TooltipOwner.CreateTooltip(this.createAnimalPointsTooltip);
      }
      else
      {
        this.connector.bestAnimalIcon.gameObject.SetActive(false);
        this.connector.bestAnimalPointsText.text = "-";
      }
    }

    private ITooltip createAnimalPointsTooltip()
    {
      // Checked again because the tooltip is built later, when it is requested.
      if (this.m_playerProfile.best_animal != null)
        return new ViewTooltipHuntedPoints(this.m_playerProfile.best_animal, GuiUtils.SortLayer.TOOLTIP, true);
      return null;
    }

    private void setupCups()
    {
      // Cup positions 1, 2 and 3 map to gold, silver and bronze.
      this.connector.goldCupsAmountText.text = this.m_playerProfile.numCupsAtPosition(1).ToString();
      this.connector.silverCupsAmountText.text = this.m_playerProfile.numCupsAtPosition(2).ToString();
      this.connector.bronzeCupsAmountText.text = this.m_playerProfile.numCupsAtPosition(3).ToString();
    }

    private void setupStats()
    {
      // The index only advances on the value assignment, so each name and its value land in the
      // same row. The rows come out in this fixed order.
      int index = 0;
      this.stats[index].statName = Common.GetText("window.profile.stat.name.duels.won");
      this.stats[index++].statValue = this.m_playerProfile.duels_won.ToString();
      this.stats[index].statName = Common.GetText("window.profile.stat.name.tournaments");
      this.stats[index++].statValue = this.m_playerProfile.first_in_tournaments.ToString();
      this.stats[index].statName = Common.GetText("window.profile.stat.name.hunted.animals");
      this.stats[index++].statValue = this.m_playerProfile.hunted_animals.ToString();
      this.stats[index].statName = Common.GetText("window.profile.stat.name.heart.shots");
      this.stats[index++].statValue = this.m_playerProfile.hearth_shots.ToString();
      this.stats[index].statName = Common.GetText("window.profile.stat.name.free.hunts");
      this.stats[index++].statValue = this.m_playerProfile.free_hunts.ToString();
      this.stats[index].statName = Common.GetText("window.profile.stat.name.run.hunts");
      this.stats[index++].statValue = this.m_playerProfile.run_hunts.ToString();
      this.stats[index].statName = Common.GetText("window.profile.stat.name.accuracy");
      this.stats[index++].statValue = this.m_playerProfile.accuracy_percent.ToString() + "%";
    }

    private void onWeaponClick(Vector2 pos)
    {
      if (this.onUserAction == null)
        return;
      ViewPlayerProfileMain.OnUserAction onUserAction = this.onUserAction;
      ViewPlayerProfileMain.UserAction userAction = new ViewPlayerProfileMain.UserAction();
      userAction.action = ViewPlayerProfileMain.UserAction.EAction.WEAPON_CLICK;
      userAction.clickedWeapon = this.m_playerProfile.favourite_weapon;
      onUserAction(userAction);
    }

    private void onCupsClick()
    {
      if (this.onUserAction == null)
        return;
      this.onUserAction(new ViewPlayerProfileMain.UserAction()
          {
            action = ViewPlayerProfileMain.UserAction.EAction.CUPS_CLICK
          });
    }

    public delegate void OnUserAction(ViewPlayerProfileMain.UserAction action);

    public class UserAction
    {
      public ViewPlayerProfileMain.UserAction.EAction action;
      /// <summary>
      /// clickedWeapon is only set for WEAPON_CLICK; a CUPS_CLICK leaves it null.
      /// </summary>
      public Items.Weapon clickedWeapon;

      public enum EAction
      {
        WEAPON_CLICK,
        CUPS_CLICK,
      }
    }
  }
}
