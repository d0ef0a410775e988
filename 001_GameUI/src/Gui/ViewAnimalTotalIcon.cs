/*
 * Drives an animal tally icon through its connector. The setters send the species' representative
 * bundle to the icon loader, switch crown and glow on or off together for bosses, and write the
 * count as text. Button clicks go to the listeners that callers add.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewAnimalTotalIcon : ViewBase<ViewConnectorAnimalTotalIcon>
	{
		private int m_total;

		public ViewAnimalTotalIcon(ViewConnectorAnimalTotalIcon connector) : base(connector)
		{
		}

		public void addListener(UnityEngine.Events.UnityAction onClick)
		{
			this.connector.button.onClick.AddListener(onClick);
		}

		public Animals.Species species
		{
			set
			{
				this.connector.icon.GetComponent<SpriteFromBundleLoader>().bundle = value.findRepresentative();
			}
		}

		public bool isBoss
		{
			set
			{
				// The crown and glow share one flag, so a boss icon shows both and any other icon
				// shows neither.
				this.connector.crown.gameObject.SetActive(value);
				this.connector.glow.SetActive(value);
			}
		}

		public int total
		{
			set
			{
				this.m_total = value;
				this.connector.total.text = this.m_total.ToString();
			}
		}
	}
}
