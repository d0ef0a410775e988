/*
 * Shows one combo box item, joins its toggle to the shared toggle group and forwards the toggle's
 * on/off changes, together with this view, to the listener given in setup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ComboBoxItemView : MonoBehaviour
    {
        public delegate void OnSelectionChanged(ComboBoxItemView item, bool selected);

        public ComboBox.Item item;
        public Text itemName;
        public Toggle toggle;
        public Animator animator;

        public void setup(ComboBox.Item item, ToggleGroup toggleGroup, OnSelectionChanged listener)
        {
            this.item = item;
            itemName.text = item.name;
            toggle.group = toggleGroup;
            toggle.onValueChanged.AddListener((s) => listener(this, s));
        }

    }
}
