/*
 * Data-only entity component holding a text string, a rich flag and a horizontal alignment.
 */
using UnityEngine;
using EntitySystem;
using UGUI;

namespace GUIEditor
{
	public class GUILocalizedTextComponent : EntitySystem.Component
	{
		public bool  rich;
		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		public string text = string.Empty;
		/// <summary>
		/// Defaults to centred.
		/// </summary>
		public UGUI_Component.EPositioning horizontal_alignment = UGUI_Component.EPositioning.eCenter;
	}
}
