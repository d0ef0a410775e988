/*
 * Shows buffs as a swipeable strip with the no-buff entry at index 0 and buffList after it.
 * Swipes, previous/next clicks and resetToNoBuff each change m_buffIdx and then call setupBuff.
 * setupBuff clamps the index and reports a CURRENT_FREE_HUNT_BUFF_CHANGED action with the entry's
 * buff, which is null for the no-buff entry. Assigning buffList rebuilds every entry and resizes
 * the scroll to one screen per entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Items;
using Sounds;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewFreehuntBuffs : ViewBase<ViewConnectorFreehuntBuffs>
	{
		private List<FreeHuntBuff> m_buffList = new List<FreeHuntBuff>();

		/// <summary>
		/// Starts as an empty array so the first rebuild has nothing to dispose.
		/// </summary>
		private IViewFreehuntBuff[] buffs = new ViewFreehuntBuff[0];

		private ViewFreehuntBuffEmpty noBuff;

		private ViewStartCommon.OnUserAction onUserAction;

		private int m_buffIdx;

		public List<FreeHuntBuff> buffList
		{
			get
			{
				return m_buffList;
			}
			set
			{
				m_buffList = value;
				initFHBuffs();
			}
		}

		public FreeHuntBuff currentFHBuff
		{
			get
			{
				return (buffs.Length > m_buffIdx) ? buffs[m_buffIdx].getBuff() : null;
			}
		}

		public ViewFreehuntBuffs(GameObject go, ViewStartCommon.OnUserAction onUserAction)
			: base(go)
		{
			this.onUserAction = onUserAction;
			connector.nextButton.onClick.AddListener(onClickNext);
			connector.previousButton.onClick.AddListener(onClickPrevious);
			connector.tooltip.createTooltip = createTooltip;
		}

		/// <summary>
		/// Index 0 is the no-buff entry once buffList has been assigned.
		/// </summary>
		public void resetToNoBuff()
		{
			m_buffIdx = 0;
			setupBuff();
		}

		private void initFHBuffs()
		{
			if (buffs != null)
			{
				if (noBuff != null)
				{
					noBuff.dispose();
				}
				foreach (IViewFreehuntBuff viewFreehuntBuff in buffs)
				{
					ViewFreehuntBuff ownedBuff = viewFreehuntBuff as ViewFreehuntBuff;
					if (ownedBuff != null)
					{
						ownedBuff.dispose();
					}
				}
			}
			// The no-buff entry sits at index 0, and list buff j goes to slot j + 1.
			this.buffs = new IViewFreehuntBuff[m_buffList.Count + 1];
			this.buffs[0] = (noBuff = new ViewFreehuntBuffEmpty(connector.scrollContent));
			for (int j = 0; j < m_buffList.Count; j++)
			{
				this.buffs[j + 1] = new ViewFreehuntBuff(connector.scrollContent)
				{
					buff = m_buffList[j],
					onUserAction = onUserAction
				};
			}
			connector.scroll.screens = buffs.Length;
			connector.scroll.refresh();
			connector.scroll.onTargetChanged = onSwipe;
			// Scrolls back to the current index but sends no change action, unlike setupBuff.
			connector.scroll.goToTargetH(m_buffIdx);
			refreshScrollButtons();
		}

		private void onSwipe(int newBuffIdx)
		{
			if (m_buffList != null)
			{
				m_buffIdx = newBuffIdx;
				setupBuff();
				SoundsManager.Get.playGUISound(GUISound.GUI_SWIPE, CommonSoundConfigsHelper.GetConfigForSwipeSound());
			}
		}

		private void setupBuff()
		{
			// Out-of-range indexes fall back to the no-buff entry; for example, 5 with four
			// entries becomes 0.
			if (m_buffIdx < 0 || m_buffIdx >= buffs.Length)
			{
				m_buffIdx = 0;
			}
			if (buffs.Length > 0)
			{
				// The no-buff entry yields null, so listeners receive a null buff for no
				// selection.
				FreeHuntBuff buff = buffs[m_buffIdx].getBuff();
				if (onUserAction != null)
				{
					ViewStartCommon.UserAction obj = new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.CURRENT_FREE_HUNT_BUFF_CHANGED)
					{
						buff = buff
					};
					onUserAction(obj);
				}
			}
			refreshScrollButtons();
		}

		private void onClickPrevious()
		{
			if (m_buffList != null)
			{
				// At index 0 nothing moves, but setupBuff still runs and reports the current buff
				// again.
				if (m_buffIdx > 0)
				{
					m_buffIdx--;
					connector.scroll.goToTargetH(m_buffIdx);
				}
				setupBuff();
			}
		}

		private void onClickNext()
		{
			if (m_buffList != null)
			{
				// The index is capped at the last entry: with four entries, index 3 stays 3, and
				// the change is still reported.
				m_buffIdx = Math.Min(m_buffIdx + 1, buffs.Length - 1);
				connector.scroll.goToTargetH(m_buffIdx);
				setupBuff();
			}
		}

		public void refreshOwnedCount()
		{
			for (int i = 0; i < buffs.Length; i++)
			{
				buffs[i].refresh();
			}
		}

		private ITooltip createTooltip()
		{
			FreeHuntBuff freeHuntBuff = currentFHBuff;
			if (freeHuntBuff != null)
			{
				return new ViewTooltipWithDescription(freeHuntBuff.Name, freeHuntBuff.Description, GuiUtils.SortLayer.TOOLTIP, true);
			}
			return null;
		}

		private void refreshScrollButtons()
		{
			// Next shows while m_buffIdx < buffList.Count, meaning a later entry exists, because
			// buffs has buffList.Count + 1 entries.
			connector.nextButton.gameObject.SetActive(m_buffIdx < buffList.Count);
			connector.previousButton.gameObject.SetActive(m_buffIdx > 0);
		}
	}
}
