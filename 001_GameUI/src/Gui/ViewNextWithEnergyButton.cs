/*
 * A continue button variant that also shows an energy count. The constructor sets the localized
 * label and assigns a per-instance grayscale material, which isGreyed switches between 0 and 1.
 * The energy property writes its number into the energy text, and dispose destroys the material
 * before the view itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Gui;
using UnityEngine.Events;

namespace Gui
{
    public class ViewNextWithEnergyButton : ViewBase<ViewConnectorNextWithEnergyButton>, IViewNextButton
    {
        private Material m_mat;
        private bool m_isDiscouraged;
        private bool m_isGreyed;

        public ViewNextWithEnergyButton() : base("GUI/ButtonNextEnergyMain", GuiUtils.SortLayer.TOP_BAR)
        {
            connector.nextText.text = Model.Common.GetText("bottom.bar.button.continue");
            Shader grayscale = Shader.Find("Lets Hunt/UI/Grayscale");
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
        
        public uint energy
        {
            set
            {
                // The property is write-only. The number is rendered with ToString, so 12 shows as
                // "12", and the value is not kept for reading back.
                connector.energyText.text = value.ToString();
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
