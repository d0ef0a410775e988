/*
 * Checkbox tagged with an integer enum_value, built with click_can_check_only set.
 */
namespace UGUI
{
    public class UGUI_RadioButton : UGUI_Checkbox
    {
        public int enum_value = 0;

        public UGUI_RadioButton()
        {
            click_can_check_only = true;
        }
    }
}
