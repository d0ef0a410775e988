using System.Collections.Generic;
using System.Linq;
using UGUI;
using UnityEngine;
using BasicTypes;

namespace GameUI
{
	/// <summary>
	/// Album tab of the player profile: the region chosen in the filter shows one tile per
	/// non-boss species of its locations, in species order, four to a row. A tile shows what is
	/// known of the player's best animal of that species; the points of all known animals are
	/// summed in the top strip. Clicks on a tile go out through actionListeners.
	/// </summary>
	public class UGUI_ViewPlayerProfileTabAlbum : UGUI_PlayerProfileTabAlbum
	{
		public delegate void OnUserAction(UserAction action);

		public class UserAction
		{
			public enum EAction
			{
				CLICK_ANIMAL,
				CLICK_ANIMAL_POINTS,
			}

			public EAction action;
			public Animals.Species species;
			public HuntedAnimalInfoAndBadge huntedAndBadge;

			public UserAction(EAction action)
			{
				this.action = action;
			}
		}

		private const int COLUMNS = 4;

		public OnUserAction actionListeners;

		private Dictionary<Animals.Species, HuntedAnimalInfoAndBadge> m_huntedAnimals = new Dictionary<Animals.Species, HuntedAnimalInfoAndBadge>();
		private Locations.Region m_region;
		private UGUI_Grid m_grid;

		public UGUI_ViewPlayerProfileTabAlbum()
		{
		}

		/// <summary>
		/// The player's best animal of each species, as known from the album response.
		/// </summary>
		public Dictionary<Animals.Species, HuntedAnimalInfoAndBadge> huntedAnimals
		{
			get { return m_huntedAnimals; }
			set
			{
				m_huntedAnimals = value ?? new Dictionary<Animals.Species, HuntedAnimalInfoAndBadge>();
				refresh();
			}
		}

		public Locations.Region region
		{
			get { return m_region; }
			set
			{
				m_region = value;
				if (m_filterRegion != null && m_region != null)
				{
					m_filterRegion.enum_value = m_region.Id;
				}
				refresh();
			}
		}

		public override void createChildren()
		{
			base.createChildren();

			m_grid = new UGUI_Grid();
			m_grid.m_name = "m_grid";
			m_layout_animals.addChild(m_grid);
			m_grid.item_width = 210f;
			m_grid.item_height = 100f;
			m_grid.horizontal_gaps = 10f;
			m_grid.vertical_gaps = 10f;
			m_layout_animals.addRule(m_grid, new UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f
			});

			m_filterRegion.clearEnums();
			foreach (Locations.Region r in Locations.Region.Dictionary.Values.OrderBy(x => x.order))
			{
				m_filterRegion.addEnum(r.Id, r.Name);
				if (m_region == null)
				{
					m_region = r;
				}
			}
			if (m_region != null)
			{
				m_filterRegion.enum_value = m_region.Id;
			}
			m_filterRegion.addEventListener(UGUI_Event.EType.eValueInt, onRegionChosen);

			refresh();
		}

		/// <summary>
		/// Rebuilds the tiles of the chosen region and the sum of the points.
		/// </summary>
		public void refresh()
		{
			if (m_grid == null)
			{
				return;
			}

			m_grid.clearChildren();

			float points = 0f;
			foreach (HuntedAnimalInfoAndBadge hunted in m_huntedAnimals.Values)
			{
				if (hunted != null && hunted.hunted != null)
				{
					points += hunted.hunted.points;
				}
			}
			m_label_points.text = points.formatPts("0.00");

			if (m_region == null)
			{
				return;
			}

			List<Animals.Species> species = nonBossSpeciesOnRegion(m_region).OrderBy(x => x.order).ToList();
			m_grid.columns = COLUMNS;
			m_grid.rows = (species.Count + COLUMNS - 1) / COLUMNS;
			for (int i = 0; i < species.Count; ++i)
			{
				UGUI_ViewAlbumAnimal tile = new UGUI_ViewAlbumAnimal();
				tile.m_name = "m_animal_" + i;
				tile.species = species[i];
				HuntedAnimalInfoAndBadge hunted;
				if (m_huntedAnimals.TryGetValue(species[i], out hunted))
				{
					tile.huntedAndBadge = hunted;
				}
				tile.actionListeners = onAnimalAction;
				m_grid.addItem(new Point2i(i % COLUMNS, i / COLUMNS), tile);
			}
		}

		private void onRegionChosen(UGUI_Event ugui_event)
		{
			Locations.Region chosen;
			if (Locations.Region.Dictionary.TryGetValue(((UGUI_EventValueInt)ugui_event).value, out chosen) && chosen != m_region)
			{
				m_region = chosen;
				refresh();
			}
		}

		private void onAnimalAction(UGUI_ViewAlbumAnimal.UserAction action)
		{
			if (actionListeners == null)
			{
				return;
			}
			UserAction.EAction type = action.action == UGUI_ViewAlbumAnimal.UserAction.EAction.CLICK_ANIMAL_POINTS
				? UserAction.EAction.CLICK_ANIMAL_POINTS
				: UserAction.EAction.CLICK_ANIMAL;
			actionListeners(new UserAction(type) { species = action.species, huntedAndBadge = action.huntedAndBadge });
		}

		/// <summary>
		/// Each species once, however many of the region's locations it lives on; species with
		/// bosses are left out.
		/// </summary>
		private static List<Animals.Species> nonBossSpeciesOnRegion(Locations.Region region)
		{
			List<Animals.Species> result = new List<Animals.Species>();
			foreach (Locations.Location location in region.Locations.Values)
			{
				foreach (Animals.Animal animal in location.animals)
				{
					if (!result.Contains(animal.Species) && !animal.Species.hasBosses())
					{
						result.Add(animal.Species);
					}
				}
			}
			return result;
		}
	}
}
