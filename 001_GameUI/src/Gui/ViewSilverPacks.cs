/*
 * Fills the silver pack panel, which uses the gold packs connector and its card slots, with one
 * ViewSilverPack per slot. It forwards each card's buy click as the panel's own BUY_PACK action
 * carrying the same pack.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Gui;

namespace Gui
{
	public class ViewSilverPacks : ViewBase<ViewConnectorGoldPacks>
	{
		public class UserAction
		{
			public enum EAction
			{
				BUY_PACK
			}
			public EAction action;
			public Items.SilverPack silverPack;
		}
		public delegate void OnUserAction(UserAction action);
		public OnUserAction onUserAction = null;

		List<ViewSilverPack> m_silverPackGuis = new List<ViewSilverPack>();

		public ViewSilverPacks() : base("GUI/GoldPacks/SilverPacks")
		{

		}

		/// <summary>
		/// Wrappers are created once per slot and reused on later calls, and packs beyond the slot count are
		/// skipped with a warning.
		/// </summary>
		public void updateSilverPacks(List<Items.SilverPack> infos)
		{
			for (int i = 0; i < infos.Count; ++i)
			{
				if (i >= connector.goldpacks.Length)
				{
					Log.Warning("Not enough silverpack GUIs defined to show this");
					continue;
				}
				ViewSilverPack gui;
				// Reusing the wrapper keeps one buy listener per card, since ViewSilverPack adds
				// one in its constructor without clearing older ones. Slots past infos.Count keep
				// their previous pack.
				if (i < m_silverPackGuis.Count)
				{
					gui = m_silverPackGuis[i];
				}
				else
				{
					gui = new ViewSilverPack(connector.goldpacks[i].injectedInstance.GetComponent<ViewConnectorGoldPack>());
					m_silverPackGuis.Add(gui);
				}
				gui.item = infos[i];
				gui.onUserAction = silverPackUserAction;
			}
		}
		void silverPackUserAction(Gui.ViewSilverPack.UserAction action)
		{
			if (action.action == Gui.ViewSilverPack.UserAction.EAction.BUY_PACK)
			{
				UserAction newAction = new UserAction();
				newAction.action = UserAction.EAction.BUY_PACK;
				newAction.silverPack = action.silverPack;
				onUserAction(newAction);
			}
		}
	}
}
