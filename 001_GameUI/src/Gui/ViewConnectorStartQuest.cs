/*
 * Holds the quest start screen's UI references: injected gear, ammo and weapon prefabs, upgrade
 * and task slot arrays, and the quest label texts. ViewStartQuest creates one row per array entry.
 */
using UnityEngine;
using UnityEngine.UI;
using ClientConnection;
using Items;
using Model;

namespace Gui
{
	public class ViewConnectorStartQuest : ViewConnectorBase
	{
		public InjectPrefab gear;
		public InjectPrefab ammos;
		public InjectPrefab weapon;
		public InjectPrefab[] upgrades;
		public InjectPrefab[] tasks;
		public Text questLabel;
		public Text questNumber;
	}
}
