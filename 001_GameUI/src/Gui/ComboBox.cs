/*
 * Drop-down list built from UI toggles that can expand and collapse by animating its own height.
 * setItems creates one ComboBoxItemView per item inside itemsPanel, puts them in one toggle group
 * and routes their toggle changes to changeSelection. changeSelection updates the title, the
 * selected item, the item's animator and the onSelectionChange listener. Opening sets a flag and
 * turns the arrow; when animated is set, Update then moves the height between minHeight and
 * maxHeight along toggleAnim. perc is the shared progress value: Update advances it and
 * instantToggle jumps it to 0 or 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ComboBox: MonoBehaviour
    {
        public class Item
        {
            public int value;
            public string name;
            public Item(int value, string name)
            {
                this.value = value;
                this.name = name;
            }
        }

        public ComboBoxItemView itemPrefab;
        public RectTransform itemsPanel;
        public RectTransform arrow;
        public AnimationCurve toggleAnim;
        public RectTransform bg;
        public ToggleGroup toggleGroup;
        public Button toggleButton;
        public Text title;
        public bool animated;
        public float transitionTime;

        public delegate void OnSelectionChanged(Item item, bool selected);
        private List<ComboBoxItemView> itemViews = new List<ComboBoxItemView>();
        private readonly int ANIM_SELECTED = Animator.StringToHash("Selected");
        private Item _selectedItem;

        public OnSelectionChanged onSelectionChange;
        public Item selectedItem
        {
            get { return _selectedItem; }
            // Selection goes through the matching view's toggle, so the title and _selectedItem
            // change later, in changeSelection; a value with no matching item leaves everything as
            // it was.
            set
            {
                foreach (var i in itemViews)
                    if (i.item.value == value.value)
                    {
                        i.toggle.isOn = true;
                        break;
                    }
            }
        }

        private bool _opened = false;
        public bool opened
        {
            get { return _opened; }
            set
            {
                // While the button is not interactable the request is ignored and instantToggle is
                // the way to change the state. The arrow is at 0 degrees when open and 180 when
                // closed.
                if (toggleButton.interactable)
                {
                    _opened = value;
                    arrow.eulerAngles = new Vector3(0, 0, _opened ? 0 : 180);
                }
            }
        }



        private void Start()
        {
            // Without animation the toggle button gets no click listener and the height stays as
            // laid out.
            if (!animated)
            {
                return;
            }
            toggleButton.onClick.AddListener(toggle);
            opened = false;
            (transform as RectTransform).SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, targetHeight());
        }

        /// <summary>
        /// Reapplies the Selected animator flag to the item that is on, so its look matches the
        /// selection each time the object is enabled.
        /// </summary>
        private void OnEnable()
        {
            foreach (var i in itemViews)
                if (i.toggle.isOn)
                    i.toggle.animator.SetBool(ANIM_SELECTED, true);
        }


        public bool interactable
        {
            set
            {
                toggleButton.interactable = value;
                // Collapses at once through instantToggle, because the opened setter now refuses
                // changes.
                if (!value) instantToggle(false);
            }
        }


        private float perc = 0f;

        public float maxHeight()
        {
            return bg.rect.height;
        }
        public float minHeight()
        {
            // Closed height is the background height less the item panel: with bg 300 and items
            // 240 the closed box is 60 tall.
            return maxHeight() - itemsPanel.rect.height;
        }
        private float currentHeight()
        {
            return (transform as RectTransform).rect.height;
        }
        private float targetHeight()
        {
            return opened ? maxHeight() : minHeight();
        }

        private void Update()
        {
            if (!animated)
            {
                return;
            }
            float target = targetHeight();
            float current = currentHeight();
            float diff = target - current;

            if (Mathf.Abs(diff) < 0.1)
            {
                return;
            }

            // Unscaled time keeps the animation running when the time scale is zero. With
            // transitionTime 0.25 and a 0.05 second frame, perc moves 0.2, so a full open or close
            // takes five frames.
            float step = (Time.unscaledDeltaTime / transitionTime) * (diff > 0 ? 1f : -1f);
            this.perc += step;

            float p = Mathf.Clamp(toggleAnim.Evaluate(perc), 0, 1);

            setHeight(p);
        }

        private void instantToggle(bool isOpened)
        {
            this._opened = isOpened;
            perc = isOpened ? 1 : 0;
            setHeight(perc);
        }
        private void setHeight(float perc)
        {
            float min = minHeight();
            // Linear mapping: with min 60, max 300 and perc 0.5 the height becomes 180.
            float h = (maxHeight() - min) * perc + min;
            (transform as RectTransform).SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, h);
        }


        public void toggle()
        {
            toggle(!opened, false);
        }

        public void toggle(bool isOpened, bool instant)
        {
            if (instant)
            {
                instantToggle(isOpened);
            }
            else
            {
                opened = isOpened;
            }
        }

        private void changeSelection(ComboBoxItemView item, bool selected)
        {
            // Re-selecting the selected item is ignored. Deselection only updates the animator and
            // notifies the listener, so _selectedItem and the title keep the last selection.
            if (_selectedItem == item.item && selected)
                return;

            if (selected)
            {
                title.text = item.itemName.text;
                _selectedItem = item.item;
            }
            item.animator.SetBool(ANIM_SELECTED, selected);
            if (onSelectionChange != null) onSelectionChange(item.item, selected);
        }

        public void setItems(IEnumerable<Item> names)
        {
            foreach (var i in itemViews)
            {
                UnityEngine.Object.Destroy(i.gameObject);
            }
            itemViews.Clear();

            foreach (Item value in names)
            {
                var itemView = UnityEngine.Object.Instantiate(itemPrefab);
                itemView.transform.SetParent(itemsPanel.transform, false);
                itemView.setup(value, toggleGroup, this.changeSelection);
                itemViews.Add(itemView);
            }
            // Turning on the first toggle makes the group and changeSelection settle on a
            // selection after each reload.
            itemViews[0].toggle.isOn = true;
        }
    }
}
