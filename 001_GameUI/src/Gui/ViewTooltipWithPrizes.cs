/*
 * Tooltip with a title, a description and a row of prize slots fixed by the prefab. Each injected
 * slot gets a ViewTooltipPrize, and the first min(slots, items) slots are filled in order. The
 * rest are deactivated, so with 4 slots and 2 items slots 2 and 3 are hidden, and items beyond the
 * slot count are not shown.
 */
#region

using System;
using UnityEngine;

#endregion

namespace Gui
{
    /// <summary>
    /// Controller of the tooltip with prizes
    /// </summary>
    public class ViewTooltipWithPrizes : ViewTooltipBase<ViewConnectorTooltipWithPrizes>
    {
        private ViewTooltipPrize[] prizes;

        public ViewTooltipWithPrizes(string title, string description, Items.ItemRef[] items)
            : base("GUI/Tooltips/TooltipWithPrizes", GuiUtils.SortLayer.TOOLTIP)
        {
            connector.title.text = title;
            connector.description.text = description;

            prizes = new ViewTooltipPrize[connector.prizes.Length];
            for (int i = 0; i < connector.prizes.Length; ++i)
            {
                prizes[i] = new ViewTooltipPrize(connector.prizes[i].injectedInstance);
            }

            int itemCount = Math.Min(prizes.Length, items.Length);
            for (int i = 0; i < itemCount; ++i)
            {
                prizes[i].prize = items[i];
            }

            for (int i = itemCount; i < prizes.Length; ++i)
            {
                connector.prizes[i].gameObject.SetActive(false);
            }
        }
    }
}
