/*
 * Maps key-and-modifier combinations to multicast callbacks held in a sorted list. Registering
 * adds the listener to any existing delegate for that combination. Unregistering removes it and
 * drops the entry once no listener is left. executeShortcut invokes the delegate only while the
 * block counter is zero. Each blockShortcuts call therefore needs a matching unblockShortcuts
 * call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UGUI;

namespace UGUI
{
	public class UGUI_ShortcutsManager
	{

		public delegate void CallbackOnPressed(ShortcutInfo shortcut);

		public struct ShortcutInfo : IComparable<ShortcutInfo>
		{
			public KeyCode key;
			public EventModifiers modifiers;

			/// <summary>
			/// Orders first by key, then by modifiers. This is the SortedList key order, and equal
			/// key and modifiers map to one entry.
			/// </summary>
			public int CompareTo(ShortcutInfo other)
			{
				if (key > other.key)
				{
					return +1;
				}
				else if (key < other.key)
				{
					return -1;
				}
				else 
				{
					if (modifiers > other.modifiers)
					{
						return +1;
					}
					else if (modifiers < other.modifiers)
					{
						return -1;
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// Execution runs only at exactly zero. More unblocks than blocks make it negative, which
		/// also stops execution.
		/// </summary>
		private int m_block_shortcuts = 0;

		private SortedList<ShortcutInfo, CallbackOnPressed> m_shortcuts = new SortedList<ShortcutInfo, CallbackOnPressed>();

		public UGUI_ShortcutsManager()
		{

		}

		public void registerShortcut(CallbackOnPressed listener, ShortcutInfo shortcut)
		{
			CallbackOnPressed dlg;
			// already pressent shortcut? -> just append listener
			if (m_shortcuts.TryGetValue(shortcut, out dlg))
			{
				// Delegates are immutable, so the combined delegate must be stored back.
				m_shortcuts[shortcut] = dlg += listener;
			}
			// first registration of shortcut? -> create sortect and append listener
			else
			{
				m_shortcuts.Add(shortcut, listener);
			}
		}

		public void unregisterShortcut(CallbackOnPressed listener, ShortcutInfo shortcut)
		{
			CallbackOnPressed dlg;
			// already pressent shortcut? -> just remove listener
			if (m_shortcuts.TryGetValue(shortcut, out dlg))
			{
				// If the listener is not attached, the delegate stays the same and is stored back
				// unchanged.
				dlg -= listener;
				if (dlg != null)
				{
					// still some listeneres present -> keep structure
					m_shortcuts[shortcut] = dlg;
				}
				else
				{
					// empty the structure, remove all
					m_shortcuts.Remove(shortcut);
				}
			}
		}

		public void blockShortcuts()
		{
			m_block_shortcuts++;
			Log.Warning("blockShortcuts: " + m_block_shortcuts);
		}

		public void unblockShortcuts()
		{
			m_block_shortcuts--;
			Log.Warning("unblockShortcuts: " + m_block_shortcuts);
		}

		public void executeShortcut(ShortcutInfo shortcut)
		{
			if (m_block_shortcuts == 0 && m_shortcuts.ContainsKey(shortcut))
			{
				CallbackOnPressed dlg = m_shortcuts[shortcut];
				if (dlg != null)
				{
					dlg(shortcut);
				}
			}
		}
	}
}
