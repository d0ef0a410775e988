/*
 * Shows a compact player card with avatar, name, flag, level and experience bar, in one of two
 * modes. The parameterless constructor follows the local player: it listens for profile changes,
 * and refreshUI reads level, progress and achievement count from PlayerInfo. In that mode a click
 * plays the enter animation before raising CLICK. The four-argument constructor shows a given
 * player with fixed numbers, hides the notification badge and makes refreshUI do nothing.
 */
using Model;
using UnityEngine;

namespace Gui
{
  public class ViewPlayerProfileWidget : ViewBase<ViewConnectorPlayerProfileWidget>
  {
    public ViewPlayerProfileWidget.OnUserAction onUserAction;
    /// <summary>
    /// Non-null only in the fixed-player mode; refreshUI checks it to skip live updates.
    /// </summary>
    private Profile player;
    private int playerLevel;
    private int playerExp;
    private int playerMaxExp;

    public ViewPlayerProfileWidget()
      : base("GUI/PlayerProfile/PlayerProfileWidget", GuiUtils.SortLayer.MAIN, null)
    {
      this.connector.click.m_clickActionListener = new SimpleClickHandler.OnClickAction(this.onClick);
      this.connector.lvlToolTip.createTooltip = new TooltipOwner.CreateTooltip(this.createTooltip);
      this.onProfileChange(PlayerInfo.Get.profile);
      PlayerInfo.Get.profile.addListener(new Profile.OnSocialProfile(this.onProfileChange));
    }

    public ViewPlayerProfileWidget(Profile player, int level, int exp, int maxExp)
      : base("GUI/PlayerProfile/PlayerProfileWidget", GuiUtils.SortLayer.MAIN, null)
    {
      this.player = player;
      this.playerLevel = level;
      this.playerExp = exp;
      // Clamped to at least 1 so the percentage below never divides by zero.
      this.playerMaxExp = System.Math.Max(1, maxExp);
      this.connector.lvlToolTip.createTooltip = new TooltipOwner.CreateTooltip(this.createTooltip);
      this.onProfileChange(player);
      // Integer math: 45 of 120 gives 4500 / 120 = 37, shown as "37%" with progress 0.37.
      int expPercent = 100 * this.playerExp / this.playerMaxExp;
      this.connector.expText.text = expPercent.ToString() + "%";
      this.connector.expProgressBar.progress = expPercent / 100f;
      this.connector.levelText.text = this.playerLevel.ToString();
      this.connector.notification.transform.parent.gameObject.SetActive(false);
    }

    public override void dispose()
    {
      // A new delegate over the same method and target compares equal to the one added in the
      // constructor.
      PlayerInfo.Get.profile.removeListener(new Profile.OnSocialProfile(this.onProfileChange));
      base.dispose();
    }

    private void onProfileChange(Profile profile)
    {
      this.connector.avatarIcon.sprite = profile.IconSprite;
      this.connector.usernameText.text = profile.Username;
      GuiUtils.setFlag(this.connector.flag, profile.country);
    }

    public void refreshUI()
    {
      if (this.player != null)
        return;
      PlayerInfo playerInfo = PlayerInfo.Get;
      this.connector.expText.text = playerInfo.levelProgressPercent.ToString() + "%";
      this.connector.expProgressBar.progress = playerInfo.levelProgressPercent / 100f;
      this.connector.levelText.text = playerInfo.expLevel.Num.ToString();
      // Listeners are cleared first so repeated refreshes do not stack click handlers.
      this.connector.lvlToolTip.onClick.RemoveAllListeners();
      this.connector.lvlToolTip.onClick.AddListener(new UnityEngine.Events.UnityAction(this.playProfileAnimation));
      this.connector.notification.text = playerInfo.achievementRewardsNum.ToString();
      this.connector.notification.transform.parent.gameObject.SetActive(playerInfo.achievementRewardsNum > 0);
    }

    private ITooltip createTooltip()
    {
      return new ViewTooltipWithDescription(Common.GetText("level.tooltip.title"), Common.GetText("level.tooltip.desc"), GuiUtils.SortLayer.TOOLTIP, true);
    }

    private void playProfileAnimation()
    {
      if (!(this.connector.playerProfileAnimator != null))
        return;
      this.connector.playerProfileAnimator.SetTrigger("start");
      // Clearing callbacks before adding one keeps repeated clicks from queuing several goToIdle
      // calls.
      AnimationsHelper.clearCallbacks(this.connector.playerProfileAnimator);
      AnimationsHelper.addAnimationCallback(this.connector.playerProfileAnimator, new EnhancedAnimationController.AnimationCallback("PlayerProfileEnter", EnhancedAnimationController.AnimationPoint.FINISH, new EnhancedAnimationController.AnimationAction(this.goToIdle)));
    }

    private void goToIdle()
    {
      // The CLICK action reaches the owner only after the PlayerProfileEnter animation finishes,
      // not on the click itself.
      if (this.onUserAction == null)
        return;
      this.onUserAction(new ViewPlayerProfileWidget.UserAction()
          {
            action = ViewPlayerProfileWidget.UserAction.EAction.CLICK
          });
    }

    private void onClick(UnityEngine.Vector2 pos)
    {
      this.playProfileAnimation();
    }

    public delegate void OnUserAction(ViewPlayerProfileWidget.UserAction action);

    public class UserAction
    {
      public ViewPlayerProfileWidget.UserAction.EAction action;

      public enum EAction
      {
        CLICK,
      }
    }
  }
}
