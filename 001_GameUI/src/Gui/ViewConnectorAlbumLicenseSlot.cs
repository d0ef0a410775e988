/*
 * Scene references for an album licence card: region name and level texts, large and small licence
 * images, a grayscale control, padlock, coming-soon image, unlock button, and a progress wrapper
 * with its bar and tinted image.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorAlbumLicenseSlot : ViewConnectorBase
    {
        public Text textRegionName;
        public Text textLevel;
        public ImageGrayscaleControler grayscaleLicense;
        public SpriteFromBundleLoader imageLicenseBig;
        public SpriteFromBundleLoader imagelicenseSmall;
        public Image imagePadlock;
        public Image imageComingSoon;
        public Button buttonUnlock;
        public GameObject licenceProgressWrapper;

        public ImageProgress licenceBar;
        public Image licenceBarImg;
    }
}
