/*
 * Inspector references for the region picker: a horizontal card row inside a scroll view, its drag
 * state, arrow and info buttons, and the card prefab.
 */
using UnityEngine;
using UnityEngine.UI;


namespace Gui
{
	public class ConnectorSelectTournament : ViewConnectorBase
	{
		public HorizontalLayoutGroup content;
		public ScrollRect scroll;
		public DragState scrollDragState;
		
		/// <summary>
		/// Divides the per-frame horizontal drag delta, so a smaller value lets slower drags count
		/// as a one-card move.
		/// </summary>
		[Range(0.05f, 10)]
		public float scrollSensitivity;
		
		public Button arrowLeft;
		public Button arrowRight;
		public Button buttonInfo;
		
		public GameObject regionPrefab;
	}
}
