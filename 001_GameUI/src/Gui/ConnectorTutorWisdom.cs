using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// Connector for ViewTutorWisdom view
	/// </summary>
	public class ConnectorTutorWisdom : ViewConnectorBase
	{
	    /// <summary>
	    /// Both labels are hidden by ViewTutorWisdom when set to null or empty.
	    /// </summary>
	    public Text title;
		public Text text;
	}
}
