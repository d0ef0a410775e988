/*
 * Shows an integer counter with an icon. The isRunHunt flag chooses between rhIcon and fhIcon and
 * hides the icon text for run hunts. The number setter rewrites the label on every assignment.
 */
using Model;
using UnityEngine;

namespace Gui
{
	public class ViewScoreCounter : Gui.ViewBase<ConnectorScoreCounter>
	{
		public ViewScoreCounter(GameObject prefab, bool isRunHunt) : base(prefab)
		{
			number = 0;
			connector.iconText.gameObject.SetActive(!isRunHunt);
			connector.icon.sprite = isRunHunt ? connector.rhIcon : connector.fhIcon;
		}

		public int number
		{
			get { return m_number; }
			set
			{
				m_number = value;
				connector.number.text = m_number.ToString();
			}
		}

		private int m_number;
	}
}
