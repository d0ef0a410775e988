/*
 * Gives every active Image and Text on this object and its children a replacement material once,
 * at Start. Each kind is changed only when its material field is set.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class GuiReplaceMaterial : MonoBehaviour
	{
		public Material imageMaterial;
		public Material textMaterial;

		void Start()
		{
			if (imageMaterial != null)
			{
				Image[] componentsInChildren = GetComponentsInChildren<Image>();
				foreach (Image image in componentsInChildren)
				{
					image.material = imageMaterial;
				}
			}

			if (textMaterial != null)
			{
				Text[] componentsInChildrenText = GetComponentsInChildren<Text>();
				foreach (Text text in componentsInChildrenText)
				{
					text.material = textMaterial;
				}
			}
		}
	}
}
