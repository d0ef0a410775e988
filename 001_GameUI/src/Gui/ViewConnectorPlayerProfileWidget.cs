/*
 * Scene references for the compact profile widget: avatar, name, flag, click handler, notification
 * badge, level and experience display, a level tooltip and an animator.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorPlayerProfileWidget : ViewConnectorBase 
    {
        public Image avatarIcon;
        public Text usernameText;
        public Image flag;
        public SimpleClickHandler click;

        public Text notification;

        public Text levelText;
        public Text expText;
        public ImageProgress expProgressBar;

        public TooltipOwner lvlToolTip;

        public Animator playerProfileAnimator;
    }
}
