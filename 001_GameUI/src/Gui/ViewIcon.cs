/*
 * Wraps an icon connector, built either from a prefab path under an optional parent or from an
 * existing connector, and exposes its image, sprite loader and view object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewIcon : ViewBase<ViewConnectorIcon>
	{
		public ViewIcon(string prefabPath, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN, Transform parentTransform = null)
			: base(prefabPath, sortLayer, parentTransform)
		{
		}

		public ViewIcon(ViewConnectorIcon readyConnector)
			: base(readyConnector)
		{
		}

		public Image getImage()
		{
			return connector.image;
		}

		public SpriteFromBundleLoader getLoader()
		{
			return connector.loader;
		}

		public GameObject getView()
		{
			return view;
		}
	}
}
