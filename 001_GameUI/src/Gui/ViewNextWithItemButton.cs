/*
 * A continue button variant that shows an item and a count. The label is localized on
 * construction, and isGreyed drives a grayscale value on a material owned by this instance. amount
 * and item push their values straight into the connector's text and icon loader, and dispose
 * destroys the material before the view.
 */
using UnityEngine;
using UnityEngine.UI;
using Gui;
using UnityEngine.Events;

namespace Gui
{
    public class ViewNextWithItemButton : ViewBase<ViewConnectorNextWithItemButton>, IViewNextButton
    {
        private Material m_mat;
        private bool m_isDiscouraged;
        private bool m_isGreyed;

        public ViewNextWithItemButton(GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.TOP_BAR) : base("GUI/ButtonNextItemMain", sortLayer)
        {
            connector.nextText.text = Model.Common.GetText("bottom.bar.button.continue");
            Shader grayscale = Shader.Find("Lets Hunt/UI/Grayscale");
            // Each instance gets its own material, so greying applies per button; dispose frees
            // it.
            connector.button.GetComponent<Image>().material = m_mat = new Material(grayscale);
        }

        public bool isDiscouraged
        {
            set
            {
                m_isDiscouraged = value;
            }
            get
            {
                return m_isDiscouraged;
            }
        }

        public bool isGreyed
        {
            set
            {
                m_isGreyed = value;
                m_mat.SetFloat("_Grayscale", m_isGreyed ? 1 : 0);
            }
            get
            {
                return m_isGreyed;
            }
        }

        public void setText(string text)
        {
            connector.nextText.text = text;
        }

        public int amount
        {
            set
            {
                connector.amountText.text = value.ToString();
            }
        }

        public Items.Item item
        {
            set{

                // The item goes to the icon loader's bundle property. Neither amount nor item is
                // kept for reading back.
                connector.icon.bundle = value;
            }
        }

		public void addListener(UnityEngine.Events.UnityAction call)
		{
			connector.button.onClick.AddListener(call);
		}

        public override void dispose()
        {
            Utils.destroySmart(ref m_mat);
            base.dispose();
        }

    }
}
