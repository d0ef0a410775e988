/*
 * Drives the free-hunt finished screen. It binds view wrappers to the connector's injected prize,
 * animal and task prefabs, then fills them through property setters. Each list setter copies its
 * input into a private list and calls a setup method that fills as many slots as exist and hides
 * the rest. Records pick one colored best-result banner, and clicks on hunted species go to
 * actionListener as UserAction values. The screen's visibility and disposal are passed on to its
 * separate next button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Gui
{
	public class ViewFHFinished : ViewBase<ViewConnectorFHFinished>
	{
		private List<Items.ItemRef> m_globalRewards = new List<Items.ItemRef>();

		/// <summary>
		/// Starts at -1 so that the constructor's points = 0 counts as a change, passes the check
		/// and writes "0.00" into the result text.
		/// </summary>
		private float m_points = -1;

		private List<Missions.TaskState> m_tasksStates = new List<Missions.TaskState>();

		private List<Animals.SpeciesDescription> m_huntedSpecies = new List<Animals.SpeciesDescription>();

		/// <summary>
		/// Invoked without a null check on species clicks, so it must be assigned before any animal
		/// slot can be clicked.
		/// </summary>
		public ViewFHFinished.OnUserAction actionListener;

		private ViewFHTaskSummary[] m_tasks;

		private ViewAnimalTotalIcon[] animals;

		private ViewPrizeSlot[] m_global_prizes;

		private int totalHuntedAnimals;

		private Locations.SpawnPoint m_spawn_point;

		public ViewNextButton nextBtn;

		private string m_locationName;

		public ViewFHFinished() : base("GUI/FinishQuest2/FinishFreehunt/FinishFreehunt", GuiUtils.SortLayer.MAIN, null)
		{
			// The wrappers share their index with connector.totalPrizes. setupGlobalRewards relies
			// on this when it toggles the prefab objects by the same index.
			this.m_global_prizes = new ViewPrizeSlot[this.connector.totalPrizes.Length];
			int slot = 0;
			InjectPrefab[] totalPrizes = this.connector.totalPrizes;
			for (int i = 0; i < totalPrizes.Length; i++)
			{
				InjectPrefab prizePrefab = totalPrizes[i];
				ViewPrizeSlot viewPrizeSlot = new ViewPrizeSlot(prizePrefab.injectedInstance.GetComponent<ViewConnectorPrizeSlot>());
				viewPrizeSlot.showZeroAsMissing = false;
				this.m_global_prizes[slot++] = viewPrizeSlot;
			}
			this.animals = new ViewAnimalTotalIcon[this.connector.animals.Length];
			slot = 0;
			InjectPrefab[] animals = this.connector.animals;
			for (int j = 0; j < animals.Length; j++)
			{
				InjectPrefab animalPrefab = animals[j];
				this.animals[slot++] = new ViewAnimalTotalIcon(animalPrefab.injectedInstance.GetComponent<ViewConnectorAnimalTotalIcon>());
			}
			this.m_tasks = new ViewFHTaskSummary[this.connector.tasks.Length];
			slot = 0;
			InjectPrefab[] tasks = this.connector.tasks;
			for (int k = 0; k < tasks.Length; k++)
			{
				InjectPrefab taskPrefab = tasks[k];
				this.m_tasks[slot++] = new ViewFHTaskSummary(taskPrefab.injectedInstance.GetComponent<ViewConnectorFHTaskSummary>());
			}
			this.points = 0f;
			// Assigning null hides the best-result banner from the start.
			this.records = null;
			// The next button sits on the popup layer, separate from this screen, so visible and
			// dispose forward to it.
			this.nextBtn = new ViewNextButton(GuiUtils.SortLayer.POPUP);
		}

		public void onAnimalClick(Animals.Species species)
		{
			this.actionListener(new ViewFHFinished.UserAction(ViewFHFinished.UserAction.EAction.CLICK_SPECIES, species));
		}

		public string locationName
		{
			get
			{
				return this.m_locationName;
			}
			set
			{
				// Skips the label write when the name is unchanged.
				if (this.m_locationName != value)
				{
					this.m_locationName = value;
					this.connector.locationName.text = this.m_locationName;
				}
			}
		}

		public List<Items.ItemRef> globalRewards
		{
			get
			{
				return this.m_globalRewards;
			}
			// Replaces the contents instead of keeping the caller's list and sorts them with
			// PrizesSortHelper.compareItems. It then stores whatever fillMissingPrizes returns
			// before redrawing the slots.
			set
			{
				this.m_globalRewards.Clear();
				this.m_globalRewards.AddRange(value);
				this.m_globalRewards.Sort(delegate(Items.ItemRef x, Items.ItemRef y)
				{
					return Items.PrizesSortHelper.compareItems(x, y);
				});
				this.m_globalRewards = Items.ItemRef.fillMissingPrizes(this.m_globalRewards);
				this.setupGlobalRewards();
			}
		}

		private void setupGlobalRewards()
		{
			// Example: with 2 rewards and 4 slots, slots 0 and 1 get an item and its name as
			// tooltip, and slots 2 and 3 are hidden. Rewards beyond the slot count are not shown.
			int slotCount = this.connector.totalPrizes.Length;
			int shownCount = Mathf.Min(this.m_globalRewards.Count, slotCount);
			int i;
			for (i = 0; i < shownCount; i++)
			{
				this.connector.totalPrizes[i].gameObject.SetActive(true);
				this.m_global_prizes[i].itemRef = this.m_globalRewards[i];
				this.m_global_prizes[i].setTooltip(this.m_globalRewards[i].Item.Name);
			}
			for (int j = i; j < slotCount; j++)
			{
				this.connector.totalPrizes[j].gameObject.SetActive(false);
			}
		}

		public float points
		{
			get
			{
				return this.m_points;
			}
			set
			{
				if (this.m_points != value)
				{
					this.m_points = value;
					// F2 gives two decimals, so 12.5 is shown as "12.50".
					this.connector.yourResultCount.text = this.m_points.ToString("F2");
				}
			}
		}

		public List<Missions.TaskState> tasksStates
		{
			get
			{
				return this.m_tasksStates;
			}
			set
			{
				this.m_tasksStates.Clear();
				this.m_tasksStates.AddRange(value);
				this.setupTasksStates();
			}
		}

		private void setupTasksStates()
		{
			// Fills exactly three task rows. With two states, rows 0 and 1 get them and row 2 gets
			// null; states past the third are not shown.
			for (int i = 0; i < 3; i++)
			{
				if (i < this.m_tasksStates.Count)
				{
					this.m_tasks[i].taskState = this.m_tasksStates[i];
				}
				else
				{
					this.m_tasks[i].taskState = null;
				}
			}
		}

		public List<Animals.SpeciesDescription> huntedSpecies
		{
			get
			{
				return this.m_huntedSpecies;
			}
			set
			{
				this.m_huntedSpecies.Clear();
				this.m_huntedSpecies.AddRange(value);
				this.setupHuntedSpecies();
			}
		}

		/// <summary>
		/// Sums amounts only over species that have a slot. With 5 species and 4 slots, the fifth
		/// amount is left out of the total shown.
		/// </summary>
		public void totalHuntedCount()
		{
			this.totalHuntedAnimals = 0;
			for (int i = 0; i < Math.Min(this.m_huntedSpecies.Count, this.animals.Length); i++)
			{
				this.totalHuntedAnimals += this.m_huntedSpecies[i].amount;
			}
			this.connector.totalHuntedAnimals.text = this.totalHuntedAnimals.ToString();
		}

		private void setupHuntedSpecies()
		{
			int i;
			// Each shown slot gets its species, count and boss flag. The per-iteration local
			// thisSpecies gives each click delegate its own species instead of a shared loop
			// variable.
			for (i = 0; i < Math.Min(this.m_huntedSpecies.Count, this.animals.Length); i++)
			{
				Animals.Species thisSpecies = this.m_huntedSpecies[i].species;
				this.animals[i].species = thisSpecies;
				this.animals[i].addListener(delegate
				{
					this.onAnimalClick(thisSpecies);
				});
				this.animals[i].total = this.m_huntedSpecies[i].amount;
				this.animals[i].isBoss = this.m_huntedSpecies[i].isBoss;
				this.connector.animals[i].gameObject.SetActive(true);
			}
			// Slots left over after the last species are hidden.
			for (; i < this.animals.Length; i++)
			{
				this.connector.animals[i].gameObject.SetActive(false);
			}
		}

		public Locations.LocationRecords records
		{
			set
			{
				// Hidden first, so a null value or a value with no flag set leaves no banner from
				// an earlier assignment.
				this.connector.bestResultWrapper.gameObject.SetActive(false);
				if (value != null)
				{
					// Only the first set flag is shown, in the order all-time ranking, monthly
					// ranking, personal all-time, personal monthly. Each uses its own text key and
					// banner tint.
					if (value.rankingAllTime)
					{
						this.showRecord(Model.Common.GetText("window.unified.fh.summary.record.alltime", null));
						this.connector.bestResultWrapper.gameObject.SetActive(true);
						this.connector.bestResultWrapper.color = new Color32(255, 170, 0, 255);
					}
					else if (value.rankingMonthly)
					{
						this.showRecord(Model.Common.GetText("window.unified.fh.summary.record.monthly", null));
						this.connector.bestResultWrapper.gameObject.SetActive(true);
						this.connector.bestResultWrapper.color = new Color32(119, 85, 170, 255);
					}
					else if (value.personalAllTime)
					{
						this.showRecord(Model.Common.GetText("window.unified.fh.summary.personal.alltime", null));
						this.connector.bestResultWrapper.gameObject.SetActive(true);
						this.connector.bestResultWrapper.color = new Color32(68, 136, 170, 255);
					}
					else if (value.personalMonthly)
					{
						this.showRecord(Model.Common.GetText("window.unified.fh.summary.personal.monthly", null));
						this.connector.bestResultWrapper.gameObject.SetActive(true);
						this.connector.bestResultWrapper.color = new Color32(102, 170, 68, 255);
					}
					else
					{
						this.connector.bestResultWrapper.gameObject.SetActive(false);
					}
				}
			}
		}

		private void showRecord(string text)
		{
			this.connector.bestResultLabel.text = text;
			this.connector.bestResultWrapper.gameObject.SetActive(true);
		}

		public override bool visible
		{
			get
			{
				return base.visible;
			}
			set
			{
				// The next button follows this screen's visibility and is null-checked before use.
				base.visible = value;
				if (this.nextBtn != null)
				{
					this.nextBtn.visible = value;
				}
			}
		}

		public override void dispose()
		{
			// Disposes the screen first, then the separately created next button.
			base.dispose();
			if (this.nextBtn != null)
			{
				this.nextBtn.dispose();
			}
		}

		public void refreshHeartsBrainsLungs(int hearts, int brains, int lungs, Color color)
		{
			// Writes the three counts into the injected heart, brain and lung panel and tints the
			// panel with the given color.
			ConnectorPanelHeartBrainLungs component = this.connector.injectorHBL.injectedInstance.GetComponent<ConnectorPanelHeartBrainLungs>();
			component.color = color;
			component.textBrains.text = brains.ToString();
			component.textHearts.text = hearts.ToString();
			component.textLungss.text = lungs.ToString();
		}

		/// <summary>
		/// Carries what the player clicked to actionListener. species is set only by the
		/// two-argument constructor; the one-argument constructor leaves it at its default.
		/// </summary>
		public class UserAction
		{
			public enum EAction
			{
				CLICK_SPECIES,
				CLICK_RANKING
			}

			public ViewFHFinished.UserAction.EAction action;

			public Animals.Species species;

			public UserAction(ViewFHFinished.UserAction.EAction action, Animals.Species species)
			{
				this.action = action;
				this.species = species;
			}

			public UserAction(ViewFHFinished.UserAction.EAction action)
			{
				this.action = action;
			}
		}

		public delegate void OnUserAction(ViewFHFinished.UserAction action);
	}
}
