/*
 * Inspector references to the news popup's texts and button, filled through ViewChampionshipsNews.
 */
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorChampionshipsNews : ViewConnectorBase
	{
		public Text mainHeader;

		public Text header1;

		public Text header2;

		public Text desc;

		public Text buttonText;

		public Button button;
	}
}
