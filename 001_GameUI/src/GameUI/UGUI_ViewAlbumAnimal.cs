/*
 * Shows one species in the album: its name, points, icon, medal tier and tooltips, and reports
 * clicks to listeners. The species and huntedAndBadge setters store a changed value, raise one
 * shared dirty flag and call invalidateProperties. commitProperties later clears the flag and
 * pushes both values into the base class's labels, icon and medal components in a single pass.
 * createChildren wires clicks on the icon and the points row, which are turned into UserAction
 * objects handed to actionListeners.
 */
using UnityEngine;
using UGUI;
using GameUI;

namespace GameUI
{
	/// <summary>
	/// Pairs a hunted-animal record with a badge that is nullable and may be absent.
	/// </summary>
	public class HuntedAnimalInfoAndBadge
	{
		public HuntingInfo.HuntedAnimalInfo hunted;
		public Animals.EBadge? badge;
	}

	public class UGUI_ViewAlbumAnimal : UGUI_AlbumAnimal
	{
		/// <summary>
		/// Click payload: species is filled in for both actions, but huntedAndBadge only for
		/// CLICK_ANIMAL_POINTS.
		/// </summary>
		public class UserAction
		{
			public enum EAction
			{
				CLICK_ANIMAL,
				CLICK_ANIMAL_POINTS
			}
			
			public EAction action;
			public Animals.Species species;
			public HuntedAnimalInfoAndBadge huntedAndBadge;
			
			public UserAction(EAction action)
			{
				this.action = action;
			}
		}

		public enum MedalType
		{
			EMPTY,
			BRONZE,
			SILVER,
			GOLD
		}
		
		public delegate void OnUserAction(UserAction action);
		
		/// <summary>
		/// This delegate field may hold several listeners or none. Both click handlers check it for
		/// null before invoking it.
		/// </summary>
		public OnUserAction actionListeners;
		
		/// <summary>
		/// Both the species and the huntedAndBadge setters raise this flag, so a change to either
		/// one reruns the whole commit block.
		/// </summary>
		private bool m_dirtySpecies = false;
		private Animals.Species m_species = null;
		private HuntedAnimalInfoAndBadge m_huntedAndBadge = null;
		private MedalType m_medalType = MedalType.EMPTY;
		
		public UGUI_ViewAlbumAnimal() : base()
		{}
		
		public Animals.Species species
		{
			get
			{
				return m_species;
			}
			
			set
			{
				// Assigning the value already held does nothing, so no extra commit is queued.
				if (m_species != value)
				{
					m_species = value;
					m_dirtySpecies = true;
					invalidateProperties();
				}
			}
		}
		
		public HuntedAnimalInfoAndBadge huntedAndBadge
		{
			get
			{
				return m_huntedAndBadge;
			}
			
			set
			{
				if (m_huntedAndBadge != value)
				{
					m_huntedAndBadge = value;
					m_dirtySpecies = true;
					invalidateProperties();
				}
			}
		}
		
		/// <summary>
		/// Shortcut to the record inside huntedAndBadge, or null when no pair is set. The medal,
		/// the points text and the points tooltip all branch on it.
		/// </summary>
		public HuntingInfo.HuntedAnimalInfo hunted
		{
			get
			{
				if (m_huntedAndBadge != null)
					return m_huntedAndBadge.hunted;
				return null;
			}
		}

        private MedalType medalType
        {
            get
            {
                return m_medalType;
            }

            // The setter refreshes visibility only when the value changes. Because the field
            // starts as EMPTY, createChildren calls refreshMedalType directly to set the initial
            // state.
            set
            {
                if (m_medalType != value)
                {
                    m_medalType = value;
                    refreshMedalType(value);
                }
            }
        }
        
        private void refreshMedalType(MedalType mt)
        {
            // Exactly one of the four medal components ends up visible.
            m_medalEmpty.visible = (mt == MedalType.EMPTY);
            m_medalBronze.visible = (mt == MedalType.BRONZE);
            m_medalSilver.visible = (mt == MedalType.SILVER);
            m_medalGold.visible = (mt == MedalType.GOLD);
        }
		
		public override void commitProperties()
		{
			base.commitProperties();
			
			// The flag is cleared before any work. When species is null nothing below runs, so the
			// labels and icon keep whatever they showed before.
			if (m_dirtySpecies)
			{
				m_dirtySpecies = false;
				
				if (m_species != null)
				{
					m_labelName.text = m_species.Name.CutDown(16);
					m_icon.m_icon_boss_bg.visible = false;
                    
                    m_medal.callback_on_create_tooltip = onCreateMedalTooltip;
                    m_medal.show_tooltip = true;
                    m_medal.mouse_opaque = true;
                    m_medal.tooltip_positioning = new UGUI_Component.TooltipPositioning{rule_h=UGUI_Component.EPositioning.eCenter, offset_h=0f, rule_v=UGUI_Component.EPositioning.eTop, offset_v=-22f};
                    
					if (hunted != null)
					{
						m_labelPtsCount.text = hunted.points.formatPts();
                        m_icon.m_icon_animal.path = m_species.findRepresentative().getPathToIcon68x68();

						// Thresholds are tested from gold down, so the highest one reached wins.
						// With bronze 100, silver 200 and gold 300, 250 points gives SILVER and 99
						// gives EMPTY.
						if (hunted.points >= species.medalGold)
							medalType = MedalType.GOLD;
						else if (hunted.points >= species.medalSilver)
							medalType = MedalType.SILVER;
						else if (hunted.points >= species.medalBronze)
							medalType = MedalType.BRONZE;
						else
							medalType = MedalType.EMPTY;
					}
					else
					{
						// Without a record, the empty text and the missing-animal icon are used
						// and the medal reverts to EMPTY.
						m_labelPtsCount.text = UGUI_ViewPlayerProfile.getEmptyText();
                        m_icon.m_icon_animal.path = m_species.findRepresentative().getPathToIconMissing68x68();
						medalType = MedalType.EMPTY;
					}

					// The points tooltip is enabled only when a record exists, which matches the
					// check in clickPoints and the warning in onCreatePtsTooltip.
					m_ptsHBox.show_tooltip = (hunted != null);
					m_ptsHBox.mouse_opaque = true;
					m_ptsHBox.callback_on_create_tooltip = onCreatePtsTooltip;
					m_ptsHBox.tooltip_positioning = new UGUI_Component.TooltipPositioning {
						rule_h = UGUI_Component.EPositioning.eCenter, 
						offset_h = 0f, 
						rule_v = UGUI_Component.EPositioning.eTop, 
						offset_v = -20f 
					};

					refreshAnimalTooltip();
				}
			}
		}
		
		public override void createChildren()
		{
			base.createChildren();
			
			// The icon and the points row are made mouse-opaque and click-generating so that they
			// raise the eClick events handled below.
			m_icon.mouse_opaque = true;
            m_icon.generate_click = true;
            m_icon.addEventListener( UGUI_Event.EType.eClick, clickIcon );

            m_ptsHBox.mouse_opaque = true;
            m_ptsHBox.generate_click = true;
            m_ptsHBox.addEventListener( UGUI_Event.EType.eClick, clickPoints );

            refreshMedalType(MedalType.EMPTY);
			// This call also runs here, but it has no effect until a species has been set.
			refreshAnimalTooltip();
		}
		
		private void clickIcon(UGUI_Event ev)
		{
			if (null != actionListeners)
			{
				actionListeners(
					new UserAction(UserAction.EAction.CLICK_ANIMAL)
					{
						species = this.species
					}
				);
			}
		}
		
		private void clickPoints(UGUI_Event ev)
		{
			// A points click with no record is ignored, so listeners never receive
			// CLICK_ANIMAL_POINTS without a huntedAndBadge.
			if (null != actionListeners && hunted != null)
			{
				actionListeners(
					new UserAction(UserAction.EAction.CLICK_ANIMAL_POINTS)
					{
						species = this.species,
						huntedAndBadge = this.huntedAndBadge
					}
				);
			}
		}

		private void refreshAnimalTooltip()
		{
            // m_icon is checked because this method also runs from createChildren. With no
            // species, the previous tooltip settings stay in place.
            if( null != m_icon && null != species )
			{
				m_icon.show_tooltip = true;
				m_icon.tooltip_text = species.Name;
				m_icon.tooltip_positioning = new UGUI_Component.TooltipPositioning {
					rule_h = UGUI_Component.EPositioning.eCenter, 
					offset_h = 0f, 
					rule_v = UGUI_Component.EPositioning.eTop, 
					offset_v = -10f 
				};
			}
		}

		/// <summary>
		/// Builds the points breakdown tooltip by filling four labels looked up by name: base
		/// points, damage factor, distance factor and total.
		/// </summary>
		private UGUI_ToolTip onCreatePtsTooltip(UGUI_Component.TooltipPositioning positioning)
		{
			UGUI_ViewPointsTooltip tooltip = new UGUI_ViewPointsTooltip();

			if (hunted != null)
			{
	            tooltip.setLabelText("m_label_base_pts_value", hunted.basePoints.formatPts());
                tooltip.setLabelText("m_label_damage_value", hunted.damageFactor.formatDamageFactor());
                tooltip.setLabelText("m_label_distance_value", hunted.distanceFactor.formatDistanceFactor());
                tooltip.setLabelText("m_label_pts_value", hunted.points.formatPts());
			}
			else
			{
				Log.Warning("onCreatePtsTooltip should not be shown with hunted == null");
			}

            return tooltip;
		}
	
		private UGUI_ToolTip onCreateMedalTooltip(UGUI_Component.TooltipPositioning positioning)
		{
			// When no species is set, no tooltip object is returned.
			if (species == null)
				return null;

            return new UGUI_ViewAlbumMedalTooltip() { species=species };
		}
	}
}
