/*
 * Holds one weapon-upgrade row's UI parts. The showWarning setter stores its flag and switches the
 * warning image to match, and the getter returns the stored flag.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorWeaponUpgrade : ViewConnectorBase
	{
		public Image labelBackground;
		public Image ok;
		public Text attribute;
		public Text value;
		public Text buttonText;
		public Button button;

		public Image imageUpgradeWarning;
		private bool m_showWarning;

		public bool showWarning
		{
			get
			{
				return m_showWarning;
			}
			set
			{
				m_showWarning = value;
				imageUpgradeWarning.gameObject.SetActive(m_showWarning);
			}
		}
	}
}
