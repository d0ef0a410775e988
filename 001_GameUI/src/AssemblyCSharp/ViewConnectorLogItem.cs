/*
 * Empty class with only a parameterless constructor and no state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AssemblyCSharp
{
	public class ViewConnectorLogItem
	{
		public ViewConnectorLogItem()
		{
		}
	}
}
