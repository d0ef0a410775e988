/*
 * Drives the main continue button. It sets the localized label and gives the button image its own
 * grayscale material, so isGreyed toggles the effect on this button alone. It can also swap the
 * background for a rewarded-video panel: showVideoPanelIfAvailable stores a callback and shows the
 * panel when the ad network reports the bonus placement available. The video button plays the ad;
 * on completion it runs the callback and restores the background. dispose destroys the material
 * before the view.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Gui;
using UnityEngine.Events;

namespace Gui
{
    public class ViewNextButton : ViewBase<ViewConnectorButton>, IViewNextButton
    {
        private Material m_mat;
        private bool m_isDiscouraged;
        private bool m_isGreyed;
        private Action videoCallback;

        public ViewNextButton(GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.POPUP) : base("GUI/ButtonNextMain", sortLayer)
        {
            connector.label.text = Model.Common.GetText("bottom.bar.button.continue");
            Shader grayscale = Shader.Find("Lets Hunt/UI/Grayscale");
            // A new Material per instance means greying this button leaves other users of the
            // image's material untouched.
            connector.button.GetComponent<Image>().material = m_mat = new Material(grayscale);
			connector.videoPanel.SetActive(false);
			connector.videoButton.onClick.AddListener(showVideo);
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
                // The shader's _Grayscale value is 1 when greyed and 0 otherwise.
                m_mat.SetFloat("_Grayscale", m_isGreyed ? 1 : 0);
            }
            get
            {
                return m_isGreyed;
            }
        }

		public void showVideoPanelIfAvailable(Action videoCallback = null)
		{
			// While the panel is already shown, the call returns at once and keeps the earlier
			// callback.
			if (connector.videoPanel.activeSelf)
			{
				return;
			}

			var adNetwork = Model.GameContext.Get.adNetwork;

			if (!adNetwork.isAvailable("hunt_bonus"))
			{
				return;
			}

			this.videoCallback = videoCallback;

			connector.videoPanel.SetActive(true);
			connector.bg.SetActive(false);

			AdReward model = adNetwork.getModel("hunt_bonus");

			// For example, a model with percentBonus 20 shows "+20 %".
			connector.bonusText.text = "+" + model.percentBonus + " %";
		}

		private void showVideo()
		{	
			var adNetwork = Model.GameContext.Get.adNetwork;

			adNetwork.show("hunt_bonus", onVideoCompleted);
		}

		private void onVideoCompleted()
		{
			// The callback may be null, in which case only the panel and background are swapped
			// back.
			if (videoCallback != null)
			{
				videoCallback.Invoke();
			}
			
			connector.videoPanel.SetActive(false);
			connector.bg.SetActive(true);
		}

		public void setText(string text)
        {
			connector.label.text = text;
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
