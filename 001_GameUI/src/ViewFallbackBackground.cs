/*
 * Provides one lazily created fallback background view, reached through the static get property.
 * showBackground and hideBackground toggle both the view and its animator's object only when the
 * state actually changes, and setCustomBg swaps the sprite of the custom background image.
 */
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 109
/// <summary>
/// prefabs\GUI\FallbackBackground\FallbackBackground.prefab
/// </summary>
public class ViewFallbackBackground : Gui.ViewBase<Gui.ViewConnectorFallbackBackground>
{
    public const string BG_ANIMATION_END = "BGAnimationDestroyEnd";
    public const string BG_LEAVE_ANIMATION_TRIGGER = "Leave";

    /// <summary>
    /// Created on first access to get; the private constructor keeps other code from making more
    /// instances.
    /// </summary>
    private static ViewFallbackBackground m_singleton = null;
    private ViewFallbackBackground()
        : base("GUI/FallbackBackground/FallbackBackground", GuiUtils.SortLayer.FALLBACK_BACKGROUND)
    {
    }

    public static ViewFallbackBackground get
    {
        get
        {
            if (m_singleton == null)
                m_singleton = new ViewFallbackBackground();
            return m_singleton;
        }
    }

    public Animator animator
    {
        get
        {
            return connector.animator;
        }
    }

    public override void dispose()
    {
        base.dispose();
    }

    // ---------------------------------------------------------

    public void showBackground(bool animate = false)
    {
        if (!visible)
        {
            visible = true;
            animator.gameObject.SetActive(true);
            // Calling it while already visible does nothing, so no second enter trigger fires;
            // animate picks EnterAnimated over EnterBasic.
            if (animate)
            {
                animator.SetTrigger("EnterAnimated");
            }
            else
            {
                animator.SetTrigger("EnterBasic");
            }

        }
    }

    public void hideBackground()
    {
        if (visible)
        {
            visible = false;
            animator.gameObject.SetActive(false);
        }
    }

    public void setCustomBg(Sprite customBg)
    {
        connector.customBackgroundImage.image.sprite = customBg;
    }
}
#pragma warning restore 109
