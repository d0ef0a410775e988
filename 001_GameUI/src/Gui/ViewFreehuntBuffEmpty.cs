/*
 * Serves as the no-buff entry in both buff lists. getBuff returns null and refresh does nothing.
 * Like the real entries, it reports a background click through onChangeBuff.
 */
using Model;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewFreehuntBuffEmpty : ViewBase<ViewConnectorFreehuntBuffEmpty>, IViewFreehuntBuff
	{
		public System.Action<IViewFreehuntBuff> onChangeBuff;

		public ViewFreehuntBuffEmpty(Transform parent)
			: base("GUI/StartQuest/FreehuntBuffEmpty", GuiUtils.SortLayer.MAIN, parent)
		{
			view.transform.SetAsLastSibling();
			connector.label.text = Common.GetText("freehunt.empty.buff");
			connector.bgButton.onClick.AddListener(onClickBg);
		}

		public Items.FreeHuntBuff getBuff()
		{
			return null;
		}

		private void onClickBg()
		{
			if (onChangeBuff != null)
			{
				onChangeBuff(this);
			}
		}

		public void refresh()
		{
		}
	}
}
