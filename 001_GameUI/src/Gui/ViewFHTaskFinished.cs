/*
 * Shows the end-of-task banner: the constructor picks the success or failure text and the matching
 * animator trigger, and that trigger is set each time the view is made visible.
 */
using UnityEngine;

#pragma warning disable 109
namespace Gui
{
    /// <summary>
    /// prefabs\GUI\GameHUD\FreeHunt\fhTaskEnd.prefab
    /// </summary>
    public class ViewFHTaskFinished : ViewBase<ViewConnectorFHTaskFinished>
    {
        private string animationTrigger;
        public ViewFHTaskFinished(bool win) : base("GUI/GameHud/Freehunt/FHTaskEnd", GuiUtils.SortLayer.OVER_MAIN)
        {
            connector.resultLabel.gameObject.SetActive(true);
            if (win)
            {
                animationTrigger = "Success";
                connector.resultLabel.text = Model.Common.GetText("free.hunt.event.succeed.title");
            }
            else
            {
                animationTrigger = "Lost";
                connector.resultLabel.text = Model.Common.GetText("free.hunt.event.failed.title");
            }
        }

        public override bool visible
        {
            get
            {
                return base.visible;
            }
            set
            {
                base.visible = value;
                // The trigger is set after base.visible is updated; setting visible to true again
                // replays it, and hiding sets nothing.
                if (visible)
                {
                    connector.textAnimator.SetTrigger(animationTrigger);
                }
            }
        }
    }
}
#pragma warning restore 109
