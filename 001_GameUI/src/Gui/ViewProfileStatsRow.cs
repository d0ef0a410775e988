/*
 * Wraps one profile statistics row around a connector it is given instead of loading a prefab. Its
 * name and value properties read and write the row's two texts directly.
 */
namespace Gui
{
	using UnityEngine;

	// =================================================================================================================

	public class ViewProfileStatsRow : ViewBase<ViewConnectorProfileStatsRow>
	{
		// =================================================================================================================
		// PRIVATE

		public ViewProfileStatsRow(ViewConnectorProfileStatsRow vc) : base(vc) {}

		// =================================================================================================================
		// PUBLIC

		public string statName {
			get {
				return connector.statsNameText.text;
			}
			set {
				connector.statsNameText.text = value;
			}
		}

		public string statValue {
			get {
				return connector.statsValueText.text;
			}
			set {
				connector.statsValueText.text = value;
			}
		}
	}
}
