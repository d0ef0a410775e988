using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// Scene references of the side notice: where its rows go and the row prefabs.
	/// </summary>
	public class ConnectorNotifications : ViewConnectorBase
	{
		public Transform content;
		public GameObject extEventRowPrefab;
		public GameObject licenceRowPrefab;
		public Animator animator;

		/// <summary>
		/// Seconds the notice stays up.
		/// </summary>
		public float displayTime = 3f;
	}

	/// <summary>
	/// One row of the side notice: name, score gained and, for licence points, their icon.
	/// </summary>
	public class ConnectorNotificationRow : ViewConnectorBase
	{
		public Text nameText;
		public Text scoreText;
		public SpriteFromBundleLoader icon;
	}

	/// <summary>
	/// A side notice listing the event scores and licence points just gained, a row each. It
	/// animates for the connector's displayTime seconds and then hides.
	/// </summary>
	public class ViewNotifications : ViewBase<ConnectorNotifications>
	{
		public class ExtEventNotificationDescription
		{
			public string name;
			public int score;
		}

		public class LicenceNotificationDescription
		{
			public string name;
			public int score;
			public Model.CommonBundle bundle;
		}

		private float m_hideTime;

		public ViewNotifications(List<ExtEventNotificationDescription> events, List<LicenceNotificationDescription> points)
			: base("GUI/Notifications/SideNotifications", GuiUtils.SortLayer.OVER_MAIN, null)
		{
			foreach (ExtEventNotificationDescription ev in events)
			{
				ConnectorNotificationRow row = GuiUtils.instantiateGui(connector.extEventRowPrefab, connector.content).GetComponent<ConnectorNotificationRow>();
				row.nameText.text = ev.name;
				row.scoreText.text = "+" + ev.score;
			}
			foreach (LicenceNotificationDescription point in points)
			{
				ConnectorNotificationRow row = GuiUtils.instantiateGui(connector.licenceRowPrefab, connector.content).GetComponent<ConnectorNotificationRow>();
				row.nameText.text = point.name;
				row.scoreText.text = "+" + point.score;
				row.icon.bundle = point.bundle;
			}
			m_hideTime = Time.realtimeSinceStartup + connector.displayTime;
			connector.animator.SetTrigger("Enter");
		}

		/// <summary>
		/// True while the notice is up; once its time is over it hides and stops animating.
		/// </summary>
		public bool animating
		{
			get
			{
				if (!visible)
				{
					return false;
				}
				if (Time.realtimeSinceStartup >= m_hideTime)
				{
					visible = false;
					return false;
				}
				return true;
			}
		}
	}
}
