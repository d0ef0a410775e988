/*
 * Wraps each injected perk slot of the connector in a ViewAttachPerk that receives the same
 * onUserAction handler, and keeps those views in perks.
 */
namespace Gui
{
	public class ViewPerks : ViewBase<ViewConnectorPerks>
	{
		public ViewStartCommon.OnUserAction onUserAction;

		private ViewAttachPerk[] perks;

		public ViewPerks(ViewConnectorPerks vcp, ViewStartCommon.OnUserAction onUserAction)
			: base(vcp)
		{
			this.onUserAction = onUserAction;
			perks = new ViewAttachPerk[connector.perks.Length];
			for (int i = 0; i < connector.perks.Length; i++)
			{
				perks[i] = new ViewAttachPerk(connector.perks[i].injectedInstance.GetComponent<ConnectorAttachedPerk>(), onUserAction);
			}
		}
	}
}
