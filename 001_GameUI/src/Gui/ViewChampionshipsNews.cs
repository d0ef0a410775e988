/*
 * Championships news popup whose write-only properties set the header, subheaders, description and
 * button label of the ChampionshipsNews prefab. The button itself is exposed so callers can attach
 * their own handlers.
 */
using UnityEngine.UI;

namespace Gui
{
	public class ViewChampionshipsNews : ViewBase<ViewConnectorChampionshipsNews>
	{
		public string mainHeader
		{
			set
			{
				this.connector.mainHeader.text = value;
			}
		}

		public string header1
		{
			set
			{
				this.connector.header1.text = value;
			}
		}

		public string header2
		{
			set
			{
				this.connector.header2.text = value;
			}
		}

		public string desc
		{
			set
			{
				this.connector.desc.text = value;
			}
		}

		public string buttonText
		{
			set
			{
				this.connector.buttonText.text = value;
			}
		}

		public Button button
		{
			get
			{
				return this.connector.button;
			}
		}

		/// <summary>
		/// Loaded on the main sort layer with no parent transform.
		/// </summary>
		public ViewChampionshipsNews() : base("GUI/Championships/ChampionshipsNews", GuiUtils.SortLayer.MAIN, null)
		{
		}
	}
}
