/*
 * Runs a popup list of buffs. Entry 0 is always a no-buff choice, and one entry per buff in
 * buffList follows it. Clicking any entry calls onChangeBuff, which stores that entry's index,
 * reports a CURRENT_FREE_HUNT_BUFF_CHANGED action and closes the popup. show and hide pair a
 * ViewBlend backdrop with animator triggers. The backdrop's visibility also serves as the
 * open/closed flag, and clicking the backdrop hides the popup.
 */
using System;
using System.Collections.Generic;
using Items;
using UnityEngine;

namespace Gui
{
	public class ViewFHBuffSelector : ViewBase<ViewConnectorFHBuffSelector>
	{
		private List<FreeHuntBuff> m_buffList = new List<FreeHuntBuff>();

		/// <summary>
		/// Starts as an empty array so the first initFHBuffs has nothing to dispose.
		/// </summary>
		private IViewFreehuntBuff[] buffs = new ViewFreehuntBuff[0];

		private ViewFreehuntBuffEmpty noBuff;

		private ViewStartCommon.OnUserAction onUserAction;

		/// <summary>
		/// Index into buffs. A value of buffs.Length means no selection, and currentFHBuff then
		/// returns null.
		/// </summary>
		private int m_buffIdx;

		private ViewBlend blend;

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

		public ViewFHBuffSelector(ViewStartCommon.OnUserAction onUserAction, List<FreeHuntBuff> buffList)
			: base("GUI/StartQuest/FHBuffs/buffSelector", GuiUtils.SortLayer.POPUP, null)
		{
			this.onUserAction = onUserAction;
			this.buffList = buffList;
			blend = new ViewBlend(GuiUtils.SortLayer.UNDER_POPUP);
			blend.visible = false;
			blend.onClick = hide;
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
			// One extra slot holds the no-buff entry: three buffs give four entries, and the buff
			// at list index j goes to slot j + 1.
			buffs = new IViewFreehuntBuff[m_buffList.Count + 1];
			buffs[0] = (noBuff = new ViewFreehuntBuffEmpty(connector.content)
			{
				onChangeBuff = onChangeBuff
			});
			for (int j = 0; j < m_buffList.Count; j++)
			{
				buffs[j + 1] = new ViewFreehuntBuff(connector.content)
				{
					buff = m_buffList[j],
					onUserAction = onUserAction,
					onChangeBuff = onChangeBuff
				};
			}
		}

		public void refreshOwnedCount()
		{
			for (int i = 0; i < buffs.Length; i++)
			{
				buffs[i].refresh();
			}
		}

		public override void dispose()
		{
			foreach (IViewFreehuntBuff viewFreehuntBuff in buffs)
			{
				viewFreehuntBuff.dispose();
			}
			if (blend != null)
			{
				blend.dispose();
				blend = null;
			}
			base.dispose();
		}

		public void hideQuick()
		{
			// Hides only the backdrop and fires no Hide animation trigger.
			if (blend.visible)
			{
				blend.visible = false;
			}
		}

		public void hide()
		{
			if (blend.visible)
			{
				blend.visible = false;
				// Clearing the opposite trigger stops a still-pending Enter from firing after
				// Hide.
				connector.animator.ResetTrigger("Enter");
				connector.animator.SetTrigger("Hide");
			}
			else
			{
				Debug.Log("hide badly timed!");
			}
		}

		public void show()
		{
			if (!blend.visible)
			{
				blend.visible = true;
				connector.animator.ResetTrigger("Hide");
				connector.animator.SetTrigger("Enter");
			}
			else
			{
				Debug.Log("show badly timed!");
			}
		}

		public void onChangeBuff(IViewFreehuntBuff buff)
		{
			Debug.Log(buff);
			// Entries are matched by reference; an entry that isn't in the current array leaves
			// the index at buffs.Length, meaning no selection.
			int index = Array.IndexOf(buffs, buff);
			if (index >= 0)
			{
				Debug.Log("changing buff to: " + index);
				m_buffIdx = index;
			}
			else
			{
				Debug.Log("changing buff to null");
				m_buffIdx = buffs.Length;
			}
			if (onUserAction != null)
			{
				ViewStartCommon.UserAction obj = new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.CURRENT_FREE_HUNT_BUFF_CHANGED)
				{
					buff = buff.getBuff()
				};
				onUserAction(obj);
			}
			// Every selection closes the popup, resetToNoBuff included.
			hide();
		}

		public void resetToNoBuff()
		{
			onChangeBuff(noBuff);
		}
	}
}
