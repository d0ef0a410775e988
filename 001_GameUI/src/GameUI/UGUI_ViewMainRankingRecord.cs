/*
 * Shows one row of the main ranking: a player's name, points and weapon taken from a
 * PositionScore, plus an animal name, icon and crown that are supplied separately. Each setter
 * stores its value only when it changes, raises a matching dirty flag and calls
 * invalidateProperties. commitProperties later pushes only the dirty values into the child
 * widgets. The row listens to the score's profile so that profile refreshes re-run the score
 * rendering, and it drops that listener when the score is replaced or the row is destroyed. Clicks
 * on the player, animal, points and more widgets become UserAction objects passed to
 * listenerOnUserAction.
 */
using UGUI;
using Rankings;
using Model;

namespace GameUI
{
	public class UGUI_ViewMainRankingRecord : UGUI_MainRankingRecord
	{
		/// <summary>
		/// Callback type for listenerOnUserAction; each click passes one newly built UserAction.
		/// </summary>
		public delegate void OnUserAction ( UserAction action );
		/// <summary>
		/// Event payload: animal, points and more clicks fill speciesId, and player clicks fill
		/// playerId, leaving the other field at its default.
		/// </summary>
		public class UserAction
		{
			public enum EAction
			{
				CLICK_PLAYER
			,	CLICK_ANIMAL
			,	CLICK_POINTS
			,	CLICK_MORE
			,	CLICK_WEAPON
			}
			public EAction			action;
			public string			playerId;
			public int				speciesId;
		}
		
		//
		// members
		//
		private PositionScore				m_score			= null;
		/// <summary>
		/// Raised by the score setter and by profile refreshes, and cleared by commitProperties
		/// before refreshScore runs.
		/// </summary>
		private bool						m_dirtyScore	= false;
		
		private string				m_animalName		= string.Empty;
		private bool				m_dirtyAnimalName	= false;
		
		private PathInAssetBundle	m_pathToAnimalIcon			= new PathInAssetBundle();
		private bool				m_dirtyPathToAnimalIcon		= false;
		
		private bool				m_showAnimalCrown		= false;
		private bool				m_dirtyShowAnimalCrown	= false;
		
		/// <summary>
		/// Copied into the UserAction of animal, points and more clicks; the row itself does not
		/// display it.
		/// </summary>
		public	int					speciesId				= 0;
		/// <summary>
		/// Copied into the UserAction of player clicks only.
		/// </summary>
		public	string				playerId				= string.Empty;
		
		public OnUserAction			listenerOnUserAction	= null;
		
		//
		// accessors
		//
		public PositionScore score
		{
			get
			{
				return m_score;
			}
			set
			{
				if (m_score != value)
				{
					// Unhooks the previous profile first; otherwise it would keep calling
					// onScoreRefresh on a row that no longer shows its score.
					if (m_score != null)
					{
						m_score.profile.removeListener(onScoreRefresh);
					}
					
					m_score = value;
					
					if (m_score != null)
					{
						m_score.profile.addListener(onScoreRefresh);
					}
					
					// Marked dirty even when the new score is null, so commitProperties writes the
					// "---" placeholders.
					m_dirtyScore = true;
					invalidateProperties();
				}
			}
		}
		
		public string animalName
		{
			get
			{
				return m_animalName;
			}
			set
			{
				if (m_animalName != value)
				{
					m_animalName = value;
					m_dirtyAnimalName = true;
					invalidateProperties();
				}
			}
		}
		
		public PathInAssetBundle pathToAnimalIcon
		{
			get
			{
				return m_pathToAnimalIcon;
			}
			set
			{
				if (m_pathToAnimalIcon != value)
				{
					m_pathToAnimalIcon = value;
					m_dirtyPathToAnimalIcon = true;
					invalidateProperties();
				}
			}
		}
		
		public bool showAnimalCrown
		{
			get
			{
				return m_showAnimalCrown;
			}
			set
			{
				if (m_showAnimalCrown != value)
				{
					m_showAnimalCrown = value;
					m_dirtyShowAnimalCrown = true;
					invalidateProperties();
				}
			}
		}
		
		//
		// UGUI_Component
		//
		public override void onDestroy()
		{
			// Drops the profile listener so that a profile which outlives this row does not call
			// back into it.
			if (m_score != null)
			{
				m_score.profile.removeListener( onScoreRefresh );
				m_score = null;
			}
			
			base.onDestroy();
		}
		
		public override void createChildren ()
		{
			base.createChildren();
			
			m_icon_weapon.mouse_opaque = true;
			m_icon_weapon.show_tooltip = true;
			// An offset_v of -15 with the eTop rule places the weapon tooltip above the icon,
			// centred horizontally.
			m_icon_weapon.tooltip_positioning = new UGUI_Component.TooltipPositioning() { rule_h = UGUI_Component.EPositioning.eCenter, rule_v = UGUI_Component.EPositioning.eTop, offset_v = -15 };
			
			m_label_to_click_animal.mouse_opaque		= true;
			m_label_to_click_animal.generate_click		= true;
			m_label_to_click_animal.addEventListener( UGUI_Event.EType.eClick, onClickAnimal );
			
			m_label_to_click_points.mouse_opaque		= true;
			m_label_to_click_points.generate_click		= true;
			m_label_to_click_points.addEventListener( UGUI_Event.EType.eClick, onClickPoints );
			
			m_label_to_click_points.show_tooltip		= true;
			m_label_to_click_points.tooltip_positioning	= new UGUI.UGUI_Component.TooltipPositioning() { rule_h = UGUI.UGUI_Component.EPositioning.eCenter, offset_h = 0, rule_v = UGUI.UGUI_Component.EPositioning.eTop, offset_v = -15};
			// The tooltip content is built by onCreatePointsTooltip each time the tooltip is
			// created, so it reflects the score at that moment.
			m_label_to_click_points.callback_on_create_tooltip += onCreatePointsTooltip;
			
			// Forces the first commitProperties to write the initial animal name, icon path and
			// crown state even though no setter has run. The score flag is not forced here and is
			// raised only by the setter or a profile refresh.
			m_dirtyPathToAnimalIcon	= true;
			m_dirtyShowAnimalCrown	= true;
			m_dirtyAnimalName		= true;
			
			// The player name is clipped to at most two lines.
			m_label_player_name.clip_text = true;
			m_label_player_name.max_lines = 2;
			
			m_icon_player.mouse_opaque		= true;
			m_icon_player.generate_click	= true;
			m_icon_player.addEventListener( UGUI_Event.EType.eClick, onClickPlayer );
			
			// Both the avatar and the name route to onClickPlayer, so either one raises the same
			// CLICK_PLAYER action.
			m_label_player_name.mouse_opaque	= true;
			m_label_player_name.generate_click	= true;
			m_label_player_name.addEventListener( UGUI_Event.EType.eClick, onClickPlayer );
			
			m_button_more.addEventListener( UGUI_Event.EType.eClick, onClickMore );
		}
		
		//
		// callbacks
		//
		private void onClickMore ( UGUI_Event ugui_event )
		{
			// Clicks are dropped while no listener is attached.
			if (listenerOnUserAction != null)
			{
				listenerOnUserAction( new UserAction()
				{
					action		= UserAction.EAction.CLICK_MORE
				,	speciesId	= speciesId
				} );
			}
		}
		
		private void onClickPoints (UGUI_Event ugui_event)
		{
			if (listenerOnUserAction != null)
			{
				listenerOnUserAction( new UserAction()
				{
					action		= UserAction.EAction.CLICK_POINTS
				,	speciesId	= speciesId
				} );
			}
		}
		
		private void onClickAnimal ( UGUI_Event ugui_event )
		{
			if (listenerOnUserAction != null)
			{
				listenerOnUserAction( new UserAction()
				{
					action		= UserAction.EAction.CLICK_ANIMAL
				,	speciesId	= speciesId
				} );
			}
		}
		
		private void onClickPlayer ( UGUI_Event ugui_event )
		{
			if (listenerOnUserAction != null)
			{
				listenerOnUserAction( new UserAction()
				{
					action		= UserAction.EAction.CLICK_PLAYER
				,	playerId	= playerId
				} );
			}
		}
		
		/// <summary>
		/// Profile change callback; it defers the redraw to the next commitProperties instead of
		/// updating the labels immediately.
		/// </summary>
		private void onScoreRefresh ()
		{
			m_dirtyScore = true;
			invalidateProperties();
		}
		
		private UGUI_ToolTip onCreatePointsTooltip ( UGUI_Component.TooltipPositioning positioning )
		{
			UGUI_ViewPointsTooltip popup = new UGUI_ViewPointsTooltip();

			// With no score or no hunted data, the popup is returned with none of its four labels
			// set. Otherwise each value is formatted with the "0.00" pattern.
			if (score != null && score.hunted != null)
			{
				popup.setLabelText("m_label_base_pts_value", 	Extensions.formatPts( score.hunted.basePoints, "0.00" ) );
				popup.setLabelText("m_label_damage_value", 		Extensions.formatDamageFactor( score.hunted.damageFactor, "0.00" ) );
				popup.setLabelText("m_label_distance_value",	Extensions.formatDistanceFactor( score.hunted.distanceFactor, "0.00" ) );
				popup.setLabelText("m_label_pts_value", 		Extensions.formatPts( score.hunted.points, "0.00" ) );
			}
			
			return popup;
		}
		
		//
		// methods
		//
		public override void commitProperties ()
		{
			base.commitProperties();
			
			// The score runs first. With no score, refreshScore writes "---" into the animal name
			// label, and a pending animal-name flag then overwrites it in the next block, as
			// happens on the first commit after createChildren.
			if (m_dirtyScore)
			{
				m_dirtyScore = false;
				refreshScore();
			}
			
			if (m_dirtyAnimalName)
			{
				m_dirtyAnimalName			= false;
				m_label_animal_name.text	= animalName;
			}
			
			if (m_dirtyPathToAnimalIcon)
			{
				m_dirtyPathToAnimalIcon		= false;
				m_icon_animal.path			= pathToAnimalIcon;
			}
			
			if (m_dirtyShowAnimalCrown)
			{				
				m_dirtyShowAnimalCrown			= false;
				m_icon_crown.visible			= showAnimalCrown;
				// A crowned animal gets its name tinted with Color32 (255, 167, 0) instead of
				// plain white (255, 255, 255).
				m_label_animal_name.content_color	= showAnimalCrown ? (UnityEngine.Color)new UnityEngine.Color32(0xff, 0xa7, 0x00, 0xff) : (UnityEngine.Color)new UnityEngine.Color32(0xff, 0xff, 0xff, 0xff);
			}
		}
		
		private void refreshScore ()
		{
			if (score != null)
			{
				m_label_player_name.text = RankingUtils.formatPlayerNameForRecord( score.profile.Username );
	
				m_label_points.text		= score.DisplayValue;
				
				// The weapon comes from the hunted data when present, otherwise from the location
				// score; with neither, the icon keeps whatever weapon it showed before.
				if (score.hunted != null)
				{
					m_icon_weapon.setWeapon(score.hunted.weapon, UGUI_DelayedWeaponIcon.IconSize.SLOT);
				} else if (score.locationScore != null){
					m_icon_weapon.setWeapon(score.locationScore.weapon, UGUI_DelayedWeaponIcon.IconSize.SLOT);
				}
			}
			else
			{
				// The avatar is set here only when there is no score, to the no-avatar texture;
				// with a score the avatar is left untouched.
				m_icon_player.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/player_noavatar");
				
				m_label_points.text				= "---";
				m_label_player_name.text		= "---";
				m_label_animal_name.text		= "---";
			}
		}
	}

}
