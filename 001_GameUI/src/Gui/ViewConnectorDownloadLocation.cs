/*
 * Holds the UI references for one downloadable location entry: name and progress labels, locked
 * text, sprite loader, download button, progress bar and the layout used once the location is
 * unlocked.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorDownloadLocation : ViewConnectorBase
    {
        public Text locationName;
        public Text progress;
        public Text progressPlugText;
        public Text locationLockedText;


        public GameObject progressPlug;
        public GameObject progressBar;
        public SpriteFromBundleLoader locationSprite;        
        public Button downloadButton;
        public ImageProgress downloadProgressBar;
        public GameObject layoutUnlockedLocation;
    }
}
