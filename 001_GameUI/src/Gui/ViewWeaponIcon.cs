/*
 * Builds a weapon icon from its prefab under the given parent and places it after its siblings.
 */
using UnityEngine;

namespace Gui
{
	public class ViewWeaponIcon : ViewIcon
	{
		public ViewWeaponIcon(Transform parent)
			: base("GUI/StartQuest/WeaponIcon", GuiUtils.SortLayer.MAIN, parent)
		{
			view.transform.SetAsLastSibling();
		}
	}
}
