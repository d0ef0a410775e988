/*
 * Loads the starter pack popup prefab on the main sort layer and wires the caller's leave and stay
 * callbacks to the connector's buttons.
 */
using UnityEngine.Events;

namespace Gui
{
    //-----------------------------------------------------------------------------
    public class ViewStarterPackPopup : ViewBase<ConnectorStarterPackPopup>
    {
        public ViewStarterPackPopup(UnityAction onLeave, UnityAction onStay)
            : base ("GUI/StarterPack/starterPackPopup", GuiUtils.SortLayer.MAIN, null)
        {
            // The connector comes from the base constructor, so the buttons can be wired here.
            connector.leaveButton.onClick.AddListener(onLeave);
            connector.stayButton.onClick.AddListener(onStay);
        }
        public override void dispose()
        {
            base.dispose();
        }
    }   //class
}
