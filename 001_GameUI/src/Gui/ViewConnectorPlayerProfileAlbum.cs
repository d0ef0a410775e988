/*
 * Scene references for the album page: point and region texts, a snapping scroll with its content,
 * previous and next buttons, and the shield animation.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorPlayerProfileAlbum : ViewConnectorBase
    {
        public Text pointsText;
        public Text regionsText;
        public SnappingScroll scroll;
        public Transform scrollContent;
        public Button previousBtn;
        public Button nextBtn;
        public Transform transformToMove;
        public ViewConnectorBigShieldAnimation shieldManager;
    }
}
