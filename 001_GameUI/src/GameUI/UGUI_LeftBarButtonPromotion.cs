/*
 * Promotion overlay layout that is also typed as a sound button.
 */
namespace GameUI
{
public class UGUI_LeftBarButtonPromotion : UGUI_PromotionOverlay, UGUI.UGUI_ISoundButton
{
    public UGUI_LeftBarButtonPromotion()
        : base()
    {
    }
}
}
