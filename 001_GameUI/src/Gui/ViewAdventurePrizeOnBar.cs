/*
 * Marker on the adventure progress bar for one chest reward. It can load an icon, show a done or a
 * skipped state, and shift itself sideways.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui {

    public class ViewAdventurePrizeOnBar : ViewBase<ViewConnectorAdventurePrizeOnBar> {

        public ViewAdventurePrizeOnBar(Transform parent) : base("GUI/Adventures/AdventurePrizeOnProgressBar", GuiUtils.SortLayer.MAIN, parent) {
        }

        public void setIcon(string path) {
            connector.chestIcon.sprite = Utils.ResourcesLoad<Sprite>(path,false);
        }

        public void setChestIcon(Items.Chest chestReward) {
            connector.chest.path = chestReward.getPathToMainIcon();
        }

        public void setDone(bool done, bool skipped) {
            // Done alone shows the done object, and done with skipped shows the skipped object.
            // When not done, both are hidden.
            connector.done.SetActive(done && !skipped);
            connector.skipped.SetActive(done && skipped);
        }

        public float xOffset {
            // Adds to the current local position instead of replacing it, so each assignment moves
            // the marker further along.
            set {
                Vector3 v = new Vector3(value, 0);
                RectTransform rTransform = view.GetComponent<RectTransform>();
                rTransform.localPosition = rTransform.localPosition + v;
            }
        }

    }
}
