/*
 * Wraps a prize instance that already exists. Setting prize writes the amount as text and gives
 * the item to the icon loader; there is no getter to read it back.
 */
#region

using UnityEngine;

#endregion

namespace Gui
{
    /// <summary>
    /// Controller of a prize inside a tooltip
    /// </summary>
    public class ViewTooltipPrize : ViewBase<ViewConnectorTooltipPrize>
    {
        public ViewTooltipPrize(GameObject instance)
            : base(instance)
        {
        }

        public Items.ItemRef prize
        {
            set
            {
                connector.amount.text = "" + value.Amount;
                connector.icon.bundle = value.Item;
            }
        }
    }
}
