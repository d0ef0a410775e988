/*
 * Scene references for the achievement popup; bars is indexed by the integer value of the
 * achievement state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui {
    public class ConnectorAccomplishedAchievement : ViewConnectorBase {
        
        public Text description;
        public SpriteFromBundleLoader icon;
        public Image bar;
        public Sprite[] bars;
        
    }
}
