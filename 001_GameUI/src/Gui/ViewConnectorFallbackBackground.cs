/*
 * Holds the fallback background's image, its custom sprite loader and the animator that
 * ViewFallbackBackground triggers.
 */
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 109
namespace Gui
{
    public class ViewConnectorFallbackBackground : ViewConnectorBase
    {
        public Image background;
        public SpriteFromBundleLoader customBackgroundImage;
        public Animator animator;
    }
}
#pragma warning restore 109
