/*
 * Wraps one injected animal slot of a task card: setters write the sprite bundle, the amount text
 * and the star count, and changing visibility also toggles the slot's parent object.
 */
using Model;
using UnityEngine;
using UnityEngine.UI;


#pragma warning disable 109
namespace Gui {
    /// <summary>
    /// prefabs\GUI\GameHUD\FreeHunt\fhTask.prefab
    /// </summary>
    public class ViewFHTaskAnimal : ViewBase<ViewConnectorFHTaskAnimal> {
        public ViewFHTaskAnimal(GameObject instance)
            : base(instance) {
        }

        public CommonBundle bundle { set { connector.bundle.bundle = value; } }
        public string amount { set { connector.amount.text = value; } }

        public int stars {
            set {
                connector.starsWrapper.gameObject.SetActive(value > 0);
                // Shows the first value stars and hides the rest: 2 with 3 images shows stars 0
                // and 1 and hides star 2, while 0 hides all of them and the wrapper too.
                for (int i = 0; i < value && i < connector.stars.Length; i++)
                    connector.stars[i].gameObject.SetActive(true);

                for (int i = value; i < connector.stars.Length; i++)
                    connector.stars[i].gameObject.SetActive(false);
            }
        }

        public override bool visible
        {
            get { return base.visible; }
            set { base.visible = value;  connector.gameObject.transform.parent.gameObject.SetActive(value); }
        }
    }
}
#pragma warning restore 109
