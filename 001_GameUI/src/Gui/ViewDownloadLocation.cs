/*
 * Shows the download screen for a location whose bundles are fetched on demand. It displays the
 * location's icon, name and download size, and reports a click on the download button as a
 * START_DOWNLOAD UserAction. setToCurrentState reads the downloader's state. Idle shows the size
 * plug and download button, any other state shows the progress bar and text, and finished also
 * shows the continue button. Callers push byte counts through setProgressInBytes. The constructor
 * creates the location's GUI background, and dispose removes it again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewDownloadLocation : ViewBase<ViewConnectorDownloadLocation>
	{
        // Subcomponents
        public ViewNextButton nextBtn;

        public delegate void OnUserAction(UserAction action);
        public OnUserAction onUserAction;

        private LHNetwork.DownloadBundlesOnDemand.LocationDownloader m_locationDownloader;
        /// <summary>
        /// Read once at construction for the size plug; the progress text later uses the totals
        /// passed to setProgressInBytes.
        /// </summary>
        private uint m_sizeToDownload;
        /// <summary>
        /// When true, neither the download button nor the continue button is ever shown.
        /// </summary>
        private bool m_hideButtonContinue = false;

        public ViewDownloadLocation(LHNetwork.DownloadBundlesOnDemand.LocationDownloader locationDownloader, bool hideButtonContinue): base("GUI/DownloadLocation/DownloadLocation", GuiUtils.SortLayer.MAIN)
        {
            m_hideButtonContinue = hideButtonContinue;
            // set subcomponents
            nextBtn = new ViewNextButton(GuiUtils.SortLayer.POPUP);

            m_locationDownloader = locationDownloader;
            m_sizeToDownload = m_locationDownloader.sizeToDownload;

            // Example: a size of 1572864 bytes is shown as "1.50 MB".
            connector.progressPlugText.text = this.toMBString(m_sizeToDownload);

            connector.locationSprite.path          = locationDownloader.location.getPathToMainIcon();
            connector.locationName.text         = locationDownloader.location.Name;
           
            connector.layoutUnlockedLocation.SetActive(false);
                        
            // The screen starts at 0.00 MB of 0.00 MB with an empty bar; the total part is
            // coloured by a rich-text tag.
            connector.progress.text = this.toMBString(0.0f) + "<color=#EF9F02FF>/" + this.toMBString(0.0f) + "</color>";
            connector.downloadProgressBar.progress = 0.0f;
            connector.downloadButton.onClick.AddListener(onDownloadClicked);

            HandleToCurrentLocationGUIBackground.instantiateBackground(locationDownloader.location.getPathToGUIBackground());
            // Applies the layout for whatever state the downloader is already in, which may be
            // past idle.
            setToCurrentState();
        }

        public void setToCurrentState()
        {
            var currentState = m_locationDownloader.state;

            connector.progressPlug.gameObject.SetActive(currentState == LHNetwork.DownloadBundlesOnDemand.LocationDownloader.EState.IDLE);
            connector.progressBar.gameObject.SetActive(currentState   != LHNetwork.DownloadBundlesOnDemand.LocationDownloader.EState.IDLE);
            connector.downloadButton.gameObject.SetActive(!m_hideButtonContinue && currentState == LHNetwork.DownloadBundlesOnDemand.LocationDownloader.EState.IDLE);
            connector.progress.gameObject.SetActive(currentState != LHNetwork.DownloadBundlesOnDemand.LocationDownloader.EState.IDLE);
            // The locked-location text is hidden in every state.
            connector.locationLockedText.gameObject.SetActive(false);

            // The continue button appears only when the download has finished.
            nextBtn.visible = !m_hideButtonContinue && currentState == LHNetwork.DownloadBundlesOnDemand.LocationDownloader.EState.FINISHED;

            if (currentState == LHNetwork.DownloadBundlesOnDemand.LocationDownloader.EState.FINISHED)
            {
                // Finishing replaces the byte counts with a localized text and fills the bar
                // completely.
                connector.progress.text = Model.Common.GetText("download.location.window.finished");
                connector.downloadProgressBar.progress = 1.0f;
            }
        }

        private void onDownloadClicked()
        {
            if (onUserAction != null)
            {
                onUserAction(new UserAction(UserAction.EAction.START_DOWNLOAD));
            }
        }

        public void setProgressInBytes(Vector2 progress)
        {
            // Bytes done divided by bytes total: 5 MB of 20 MB gives 0.25.
            float progressInPercents = progress.x / progress.y;
            // Only forward progress is shown, so a late report with a smaller ratio never moves
            // the bar back. Once FINISHED has set the bar to 1.0, reports of at most 1.0 are
            // ignored.
            if (progressInPercents > connector.downloadProgressBar.progress)
            {
                connector.progress.text = this.toMBString(progress.x) + "<color=#EF9F02FF>/" + this.toMBString(progress.y) + "</color>";
                connector.downloadProgressBar.progress = progressInPercents;
            }
        }

        private string toMBString(float bytes)
        {
            // Divides by 1024 twice and formats with two decimals. The "n2" format follows the
            // current culture for group separators and the decimal mark.
            return (bytes / 1024.0f / 1024.0f).ToString("n2") + " MB";
        }
        
        public override bool visible
        {
            set
            {
                // The layout is re-synced only when visibility actually changes, so a screen shown
                // again picks up any state change made while it was hidden.
                if(base.visible != value) 
                {
                    base.visible = value;
                    this.setToCurrentState(); 
                }
            }
            get { return base.visible; }
        }

        /// <summary>
        /// A write-only setter that does nothing when the connector or the unlocked layout is
        /// missing.
        /// </summary>
        public bool displayUnlockedLocation                        
            {set{if(connector != null && connector.layoutUnlockedLocation != null) {connector.layoutUnlockedLocation.SetActive(value);}}}  
        
        public override void dispose()
        {
            // dispose subcomponents
            if (nextBtn != null) nextBtn.dispose();
            
            // Removes the background that the constructor created, before the base view is
            // disposed.
            HandleToCurrentLocationGUIBackground.disposeBackground();
            
            base.dispose();
        }

        public class UserAction
        {
            public enum EAction
            {
                START_DOWNLOAD
            };

            public EAction action;

            public UserAction(EAction action)
            {
                this.action = action;
            }
        }
	}
}
