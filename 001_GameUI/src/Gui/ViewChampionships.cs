/*
 * Shared championship frame that loads the Championships prefab and exposes its header,
 * description, buttons and bottom bar to the views that use it. Timer setup is handed straight to
 * the connector, and setTournamentsIcon swaps the championships icon for the tournament one.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewChampionships : ViewBase<ViewConnectorChampionships>
	{
		public string title
		{
			get
			{
				return this.connector.header.text;
			}
			set
			{
				this.connector.header.text = value;
			}
		}

		public string description
		{
			get
			{
				return this.connector.description.text;
			}
			set
			{
				this.connector.description.text = value;
			}
		}

		public Button switchButton
		{
			get
			{
				return this.connector.switchButton;
			}
		}

		public Text switchButtonText
		{
			get
			{
				return this.connector.switchButtonText;
			}
		}

		public Button infoButton
		{
			get
			{
				return this.connector.infoButton;
			}
		}

		/// <summary>
		/// Loaded on the main sort layer with no parent transform.
		/// </summary>
		public ViewChampionships() : base("GUI/Championships/Championships", GuiUtils.SortLayer.MAIN, null)
		{
		}

		public void setupTimers(int secondsToStart, int secondsToFinish, int refreshLocalTS)
		{
			// refreshLocalTS is the local timestamp both second counts were measured at; the
			// connector subtracts the time elapsed since then from both.
			this.connector.setupTimers(secondsToStart, secondsToFinish, refreshLocalTS);
		}

		public void setBottomBar(bool isVisible)
		{
			this.connector.bottomBar.SetActive(isVisible);
		}

		public void setTournamentsIcon()
		{
			this.connector.championshipsIcon.gameObject.SetActive(false);
			this.connector.tournamentIcon.gameObject.SetActive(true);
		}
	}
}
