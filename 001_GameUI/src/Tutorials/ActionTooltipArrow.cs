/*
 * Points tutorial arrows at every UI instance registered under one window name. test reads the
 * window, direction and border parameters, creates one arrow per instance found and marks the step
 * started. From then on, update re-syncs the arrows every frame, disposing those whose instance is
 * gone and adding arrows for new ones. endStep disposes all arrows and stops the refresh.
 */
using System.Collections.Generic;
using UnityEngine;
using Gui;
using System.Diagnostics;

namespace Tutorials
{
	public class ActionTooltipArrow : TutorialActionOperator
	{
		public ActionTooltipArrow( bool debug )
		{
			m_debug = debug;
		}

		/// <summary>
		/// Arrows keyed by the Unity instance ID of the NamedUI they point at, so each target keeps
		/// exactly one arrow across refreshes.
		/// </summary>
		Dictionary<int, ViewTooltipArrowForTutorial> m_tooltips = new Dictionary<int, ViewTooltipArrowForTutorial>();

		string m_windowName;
		float m_border;
		ViewTooltipArrowForTutorial.EArrowDirection m_direction;
		bool m_started = false;
		bool m_debug;


		/// <summary>
		/// Maps the text to the opposite arrow value, e.g. "down" gives UP; any other text,
		/// including "up" or an empty value, gives DOWN.
		/// </summary>
		ViewTooltipArrowForTutorial.EArrowDirection convertDirectionToArrowDirection( string direction )
		{
			if( direction == "down"  )	return ViewTooltipArrowForTutorial.EArrowDirection.UP;
			if( direction == "right" )	return ViewTooltipArrowForTutorial.EArrowDirection.LEFT;
			if( direction == "left"  )	return ViewTooltipArrowForTutorial.EArrowDirection.RIGHT;
			
			return ViewTooltipArrowForTutorial.EArrowDirection.DOWN;
		}

		//--------------------------------------------------------------------------

		public override bool test( ClientConnection.TutorialAction action, TutorialContext context )
		{
			m_windowName = context.getActionParameter( action, "window", string.Empty );
			m_direction = convertDirectionToArrowDirection( context.getActionParameter( action, "direction", string.Empty ) );
			m_border = 0;
			// When parsing fails, TryParse writes 0 into m_border, so a malformed border means no
			// border.
			float.TryParse( context.getActionParameter( action, "border", "0" ), out m_border );
			
			refreshAllTooltips( context );
			
			// test returns true even when nothing is found, so a missing window only raises an
			// error in debug mode and the step still proceeds.
			if( m_tooltips.Count == 0 && m_debug )
			{
				context.errorStatus += "Can not find UI: " + m_windowName;
				UnityEngine.Debug.Log( "Can not find UI: " + m_windowName );
			}

			m_started = true;

			return true;
		}

		void refreshAllTooltips( TutorialContext context ) 
		{
			List<NamedUI> instances = NamedUI.findUIByName( m_windowName );

			//remove invalid instances
			List<int> toRemove = new List<int>();
			foreach( var kv in m_tooltips )
			{
				int id = kv.Key;
				NamedUI currentInstance = instances.Find( x => x.GetInstanceID() == id );

				if( currentInstance == null ) 
				{
					toRemove.Add( id );
				}
			}
			
			// Disposal waits for this second loop because removing from m_tooltips while
			// enumerating it would throw.
			foreach( var id in toRemove )
			{
				m_tooltips[ id ].dispose();
				m_tooltips.Remove( id );
			}

			//add new instances
			foreach( NamedUI ui in instances )
			{
				ViewTooltipArrowForTutorial tooltip;
				if( !m_tooltips.TryGetValue( ui.GetInstanceID(), out tooltip ) )
				{
					tooltip = new ViewTooltipArrowForTutorial( m_direction, GuiUtils.SortLayer.TUTORIAL_HINTS, false );
					m_tooltips.Add( ui.GetInstanceID(), tooltip );
					// The border is applied only when an arrow is created, so later changes to
					// m_border do not reach existing arrows.
					tooltip.border = m_border;
				}

				tooltip.target = ui.GetComponent<RectTransform>();
				// An inactive target hides its arrow but keeps it, so the arrow reappears without
				// being recreated.
				tooltip.visible = ui.gameObject.activeInHierarchy;
			}
			
		}

		//------------------------------------------------------

		public override void beginStep( TutorialContext context )
		{
		}

		public override void endStep( TutorialContext context )
		{
			// Cleared so update stops refreshing before the arrows are disposed.
			m_started = false;

			foreach( var kv in m_tooltips )
				kv.Value.dispose();
			m_tooltips.Clear();
		}

		public override void update( TutorialContext context )
		{
			if( m_started )
			{
				refreshAllTooltips( context );
			}
		}
	}
}
