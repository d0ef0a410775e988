/*
 * Species ranking screen. The caller sets species, records and m_onUserAction, and the slots wheel
 * asks fillSlot to paint each row from the stored records together with the species list, whose
 * order fixes the columns. The header species buttons and hunt buttons both report
 * CLICK_ANIMAL_HUNT with their species through m_onUserAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewSpeciesChampionships : ViewBase<ViewConnectorSpeciesChampionships>
	{
		public class PlayerRecord
		{
			public class Animal
			{
				public Animals.Species species;

				public float points;

				public HuntingInfo.HuntedAnimalForSummary huntedAnimalForSummary;
			}

			public bool isPlayer;

			public Model.Profile playerProfile;

			public string position;

			public string points;

			/// <summary>
			/// No initializer, so this is null until set; rows enumerate it during fill.
			/// </summary>
			public List<ViewSpeciesChampionships.PlayerRecord.Animal> animals;

			public List<Items.ItemRef> rewards;
		}

		public class UserAction
		{
			public enum EAction
			{
				CLICK_PLAYER,
				CLICK_HUNTED_ANIMAL,
				CLICK_ANIMAL_ICON,
				CLICK_MORE,
				CLICK_ANIMAL_HUNT
			}

			public ViewSpeciesChampionships.UserAction.EAction action;

			/// <summary>
			/// hunted is set only for CLICK_HUNTED_ANIMAL, clickedSpecies for species button
			/// actions and portalId for CLICK_PLAYER.
			/// </summary>
			public HuntingInfo.HuntedAnimalForSummary hunted;

			public Animals.Species clickedSpecies;

			public string portalId;
		}

		public delegate void OnUserAction(ViewSpeciesChampionships.UserAction action);

		/// <summary>
		/// Public callback; when it is null clicks are dropped. Rows keep the value current when
		/// they were filled.
		/// </summary>
		public ViewSpeciesChampionships.OnUserAction m_onUserAction;

		private ViewChampionships m_commonView;

		private List<ViewSpeciesChampionships.PlayerRecord> m_records;

		/// <summary>
		/// Filled by copying in the setter, so later changes to the caller's list do not move the
		/// columns; every row receives this same instance.
		/// </summary>
		private List<Animals.Species> m_species = new List<Animals.Species>();

		public List<ViewSpeciesChampionships.PlayerRecord> records
		{
			set
			{
				this.m_records = value;
				// The wheel receives the count and calls fillSlot per index; a null list throws on
				// Count.
				this.connector.slotsWheel.populateScroll(new SlotsWheel.SlotFiller(this.fillSlot), this.m_records.Count, null);
			}
		}

		private void fillSlot(int index, RectTransform slot)
		{
			// The slot prefab must carry a ViewConnectorSpeciesChampionshipsEntry.
			ViewConnectorSpeciesChampionshipsEntry component = slot.GetComponent<ViewConnectorSpeciesChampionshipsEntry>();
			component.fill(this.m_species, this.m_records[index], this.m_onUserAction);
		}

		public List<Animals.Species> species
		{
			get
			{
				return this.m_species;
			}
			set
			{
				// Needs at least as many species as there are name labels, icons and hunt buttons,
				// e.g. three labels with only two species throws at index 2.
				this.m_species.Clear();
				this.m_species.AddRange(value);
				for (int i = 0; i < this.connector.animalNames.Length; i++)
				{
					this.connector.animalNames[i].text = this.m_species[i].Name;
				}
				for (int j = 0; j < this.connector.speciesIcons.Length; j++)
				{
					// sp is declared inside the loop, so each listener captures its own species
					// and not the last one.
					Animals.Species sp = this.m_species[j];
					this.connector.speciesIcons[j].bundle = sp.findRepresentative();
					this.connector.speciesButtons[j].onClick.AddListener(delegate
					{
						this.onClickAnimalHunt(sp);
					});
				}
				for (int k = 0; k < this.connector.speciesHuntButtons.Length; k++)
				{
					Animals.Species sp = this.m_species[k];
					this.connector.speciesHuntButtons[k].onClick.AddListener(delegate
					{
						this.onClickAnimalHunt(sp);
					});
				}
			}
		}

		/// <summary>
		/// Sets the column captions, including the points sum caption.
		/// </summary>
		public ViewSpeciesChampionships(ViewChampionships commonView) : base("GUI/Championships/SpeciesChampionships", GuiUtils.SortLayer.MAIN, null)
		{
			this.m_commonView = commonView;
			this.connector.positionCaption.text = Model.Common.GetText("championship.ranking.header.position", null);
			this.connector.nameCaption.text = Model.Common.GetText("championship.ranking.header.player", null);
			this.connector.prizesCaption.text = Model.Common.GetText("championship.ranking.header.reward", null);
			this.connector.sumCaptions.text = Model.Common.GetText("championship.ranking.header.points", null);
		}

		/// <summary>
		/// Disposing this view also disposes the frame passed to the constructor.
		/// </summary>
		public override void dispose()
		{
			base.dispose();
			this.m_commonView.dispose();
		}

		private void onClickSpeciesIcon(Animals.Species species)
		{
			// Builds a CLICK_ANIMAL_ICON action carrying the given species.
			if (this.m_onUserAction != null)
			{
				this.m_onUserAction(new ViewSpeciesChampionships.UserAction
				{
					action = ViewSpeciesChampionships.UserAction.EAction.CLICK_ANIMAL_ICON,
					clickedSpecies = species
				});
			}
		}

		private void onClickAnimalHunt(Animals.Species species)
		{
			// Used by both the species icon buttons and the hunt buttons.
			if (this.m_onUserAction != null)
			{
				this.m_onUserAction(new ViewSpeciesChampionships.UserAction
				{
					action = ViewSpeciesChampionships.UserAction.EAction.CLICK_ANIMAL_HUNT,
					clickedSpecies = species
				});
			}
		}
	}
}
