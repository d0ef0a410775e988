/*
 * Shows a paged strip of up to six animal icons under a title row flanked by separator bitmaps,
 * with green arrows at both sides for scrolling. The title and animals setters only store the
 * value, raise a dirty flag and call invalidateProperties. commitProperties later pushes the title
 * into the label and rebuilds the strip, so createChildren must have run first. Arrow clicks shift
 * m_offset by one and mark the animals dirty again. Each rebuild clamps the offset, recreates the
 * icons and refreshes the arrow states. Clicking an unlocked animal sends a CLICK_SPECIES
 * UserAction to the registered listeners.
 */
using System.Collections.Generic;
using UnityEngine;
using SimpleGraphics;
using UGUI;

namespace GameUI
{
	public class UGUI_ViewAnimalsList : UGUI_RelativeLayout
	{
		/// <summary>
		/// Event passed to listeners; the sender fills species after construction.
		/// </summary>
		public class UserAction
		{
			public enum EAction
			{
				CLICK_SPECIES,
			}
			
			public EAction				action;
			public Animals.Species species;

			public UserAction(EAction action)
			{
				this.action = action;
			}
		}
		public delegate void OnUserAction(UserAction action);
		
		/// <summary>
		/// Page size. Because it is uint, Count - ANIMALS_TO_DISPLAY is computed as a signed long,
		/// so it goes negative for short lists instead of wrapping.
		/// </summary>
		const uint ANIMALS_TO_DISPLAY = 6;
		
		string							m_title = string.Empty;
		List<RegionMap.SpeciesOnRegionDescription> m_animals = new List<RegionMap.SpeciesOnRegionDescription>();
		OnUserAction	m_actionListener;

		bool 		m_dirtyTitle = false;
		bool		m_dirtyAnimals = false;

		UGUI_VBox		m_listWrapper;
		UGUI_HBox		m_hboxLabel;
		UGUI_Label		m_labelTitle;
		UGUI_HBox		m_hboxAnimals;

		UGUI_GreenArrowLeftSmall    m_arrow_left;
		UGUI_GreenArrowRightSmall   m_arrow_right;

		/// <summary>
		/// Index of the first displayed animal; refreshAnimals keeps it between 0 and Count - 6.
		/// </summary>
		int m_offset;

		public UGUI_ViewAnimalsList()
		{
			width 			= 590;
			height_mode		= ESizeMode.eWrap;
			mouse_opaque	= true;
			generate_click = true;
		}

		public void addActionListener(OnUserAction listener)
		{
			// Multicast combine: adding the same listener twice makes it fire twice, and each
			// removal drops one instance.
			m_actionListener += listener;
		}
		public void removeActionListener(OnUserAction listener)
		{
			m_actionListener -= listener;
		}

		public string title
		{
			get{ return m_title; }
			set
			{ 
				// Only a different value marks the title dirty. Since m_title starts empty,
				// setting an empty title keeps the label text that createTitleComponent took from
				// Model.Common.GetText.
				if(m_title != value)
				{
					m_title = value;
					m_dirtyTitle = true;
					invalidateProperties();
				}
			}
		}

		public List<RegionMap.SpeciesOnRegionDescription> animals
		{
			get{ return m_animals; }
			set
			{
				// The list is copied, so later edits to the caller's list are not seen. The getter
				// returns the internal list, and editing that list directly sets no dirty flag.
				m_animals.Clear();
				m_animals.AddRange(value);
				m_dirtyAnimals = true;
				invalidateProperties();
			}
		}

		public override void createChildren()
		{
			// Order matters here. The wrapper must exist before the title row and animal strip are
			// added into it. The arrows are direct children of this layout, not of the wrapper.
			createListWrapper();
			
			createTitleComponent();
			createAnimalsList();

			addLeftArrow();
			addRightArrow();
		}
		
		// widgets
		
		void createListWrapper()
		{
			m_listWrapper = new UGUI_VBox
			{
				width_mode		= UGUI_Component.ESizeMode.eWrap,
				height_mode		= UGUI_Component.ESizeMode.eWrap,
				mouse_opaque	= true,
				generate_click = true
			};
			
			addChild(m_listWrapper);
			addRule(m_listWrapper, new RuleDescription{h_rule=EPositioning.eCenter,v_rule=EPositioning.eCenter,h_param=0f,v_param = 0f});
		}
		
		void createTitleComponent()
		{
			m_hboxLabel = new UGUI_HBox
			{
				width 				= 530,
				height 				= 28,
				auto_layout 		= UGUI_Component.EPositioning.eCenter,
				gaps 				= 20
			};
			{
				m_listWrapper.addChild(m_hboxLabel);
				m_hboxLabel.addChild(buildSpacer("left"));
				
				m_labelTitle = new UGUI_Label
				{
					font_name 			= "bebasneue",
					font_size 			= 18,
					content_color 		= new Color32(138, 138, 138, 255),
					text 				= Model.Common.GetText("window.enter.location.animals.list")
				};
				m_hboxLabel.addChild(m_labelTitle);

				m_hboxLabel.addChild(buildSpacer("right"));
			}
		}
		
		void createAnimalsList()
		{
			m_hboxAnimals  = new UGUI.UGUI_HBox
			{
				width_mode		= ESizeMode.eWrap,
				height_mode		= ESizeMode.eWrap,
				gaps			= 5,
			};
			
			m_listWrapper.addChild(m_hboxAnimals);
		}

		void addLeftArrow()
		{
			m_arrow_left = new UGUI_GreenArrowLeftSmall();
			addChild(m_arrow_left);
			m_arrow_left.m_name = "m_arrow_left";
			// Left-aligned and vertically centered with v_param 16; the right arrow mirrors this
			// on the right edge.
			addRule(m_arrow_left, new RuleDescription{h_rule=EPositioning.eLeft,v_rule=EPositioning.eCenter, v_param=16});
			
			m_arrow_left.addEventListener(UGUI.UGUI_Event.EType.eClick, scrollLeft);
		}
		
		void addRightArrow()
		{
			m_arrow_right = new UGUI_GreenArrowRightSmall();
			addChild(m_arrow_right);
			m_arrow_right.m_name = "m_arrow_right";
			addRule(m_arrow_right, new RuleDescription{h_rule=EPositioning.eRight,v_rule=EPositioning.eCenter, v_param=16});
			m_arrow_right.addEventListener(UGUI.UGUI_Event.EType.eClick, scrollRight);
		}

		/// <summary>
		/// sideName picks the left or right separator texture. The bitmap spans the spacer's width
		/// by percentage at an explicit 2-pixel height.
		/// </summary>
		UGUI_Spacer buildSpacer(string sideName)
		{
			UGUI_Spacer spacer = new UGUI_Spacer
			{
				height			= 2,
			};
			{
				spacer.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap
				{
					icon_data			= UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/summary_new/" + sideName + "_separator_with_alpha"),
					m_rule_h 			= EPositioning.eCenter,
					m_rule_v 			= EPositioning.eCenter,
					horizontal_tiling	= false,
					vertical_tiling		= false,
					m_width_mode		= ESizeMode.ePercentage,
					m_height_mode		= ESizeMode.eExplicit,
					m_rectangle			= new Rect(0, 0, 2, 2)
				});
			}
			
			return spacer;
		}

		// updates
		
		public override void commitProperties()
		{
			base.commitProperties();
			
			if(m_dirtyTitle)
			{
				m_dirtyTitle 		= false;
				m_labelTitle.text 	= title;
			}

			if (m_dirtyAnimals)
			{
				m_dirtyAnimals 		= false;

				// refreshAnimals clamps m_offset before updateButtons reads it, so the arrow
				// states match the page actually shown.
				refreshAnimals();
				updateButtons();
			}
		}

		void scrollLeft (UGUI_Event ev)
		{
			// Nothing changes on the first page, so repeated clicks cannot push the offset below
			// 0.
			if(m_offset > 0)
			{
				m_offset --;
				m_dirtyAnimals = true;
				invalidateProperties();
			}
		}

		void scrollRight (UGUI_Event ev)
		{
			// Example: 10 animals allow offsets 0 to 4. At offset 4 the strip shows entries 4 to
			// 9, and further clicks do nothing. With 6 or fewer animals the right side is at most
			// 0, so scrolling never starts.
			if(m_offset < m_animals.Count - ANIMALS_TO_DISPLAY)
			{
				m_offset ++;
				m_dirtyAnimals = true;
				invalidateProperties();
			}
		}

		void updateButtons()
		{
			if(m_offset == 0)
			{
				m_arrow_left.window_state = "disabled";
				m_arrow_left.enabled = false;
			}
			else
			{
				m_arrow_left.window_state = "up";
				m_arrow_left.enabled = true;
			}

			// With 6 or fewer animals, Count - 6 is at most 0, so both arrows end up disabled.
			if(m_offset >= m_animals.Count - ANIMALS_TO_DISPLAY)
			{
				m_arrow_right.window_state = "disabled";
				m_arrow_right.enabled = false;
			}
			else
			{
				m_arrow_right.window_state = "up";
				m_arrow_right.enabled = true;
			}
		}

		void refreshAnimals()
		{
			// Every rebuild discards the previous icons and creates new ones, along with their
			// click handlers.
			m_hboxAnimals.clearChildren();
			// Clamps after the list changes. For example, a stored offset of 4 becomes 2 when the
			// list shrinks to 8 entries, and 0 when it has 6 or fewer.
			m_offset = System.Math.Max(0, System.Math.Min(m_offset, m_animals.Count - (int)ANIMALS_TO_DISPLAY));
			for(int i = 0; i < System.Math.Min(m_animals.Count, ANIMALS_TO_DISPLAY); ++i)
			{
				// The loop runs Min(Count, 6) times, and the clamp keeps i + m_offset below Count.
				displayAnimal(m_animals[i + m_offset]);
			}
		}
		
		void displayAnimal(RegionMap.SpeciesOnRegionDescription animal)
		{
			UGUI_IconLocationAnimal locationIcon = new UGUI_IconLocationAnimal();
			m_hboxAnimals.addChild(locationIcon);
			
			locationIcon.m_icon_animal.path = animal.iconPath;
			
			// Exactly one of the two circles is shown, chosen by isBoss.
			locationIcon.m_icon_boss_bg.visible 	= animal.isBoss;
			locationIcon.m_icon_plain_bg.visible 	= !animal.isBoss;
			
			if(!string.IsNullOrEmpty(animal.tooltip))
			{
				locationIcon.show_tooltip = true;
				locationIcon.tooltip_text = animal.tooltip;
				locationIcon.tooltip_positioning = new UGUI_Component.TooltipPositioning { rule_h = UGUI_Component.EPositioning.eCenter,  offset_h = 0f, rule_v = UGUI_Component.EPositioning.eTop,  offset_v = -10f, };
			}
			
			// Only unlocked animals get a click handler. Locked ones still take mouse input but
			// report nothing.
			if(animal.unlocked)
			{
				// The warning does not stop the handler from being attached, so listeners can
				// receive a null species.
				if(animal.species == null)
				{
					Debug.LogWarning("Null animal within SpeciesOnRegionDescription. " + animal.speciesName);
				}
				
				// The lambda captures this call's animal, so each icon reports its own species.
				// m_actionListener is read at click time, so listeners added after the rebuild are
				// included.
				locationIcon.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev)=>{
					if(m_actionListener != null)
					{
						m_actionListener(new UserAction(UserAction.EAction.CLICK_SPECIES){species = animal.species});
						}
				});
			}
			
			locationIcon.mouse_opaque	= true;
			locationIcon.generate_click = true;
		}
	}
}
