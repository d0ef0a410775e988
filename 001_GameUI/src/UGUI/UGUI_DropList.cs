/*
 * Shows the selected name from an id/name list and, on click, opens a box of clickable items below
 * itself for choosing another id. Setters only set dirty flags and call invalidateProperties.
 * commitProperties later copies the matching name into the label text and applies read-only
 * changes. expandList builds the box in the tooltips layer, registers a global raw-mouse-down
 * listener and places the box under the control each frame. foldList undoes all of this; it runs
 * on an item choice, an outside click, a visibility change, a read-only change and destruction. A
 * choice that changes the value is announced with a UGUI_EventValueInt.
 */
using UnityEngine;
using System.Collections.Generic;
using BasicTypes;

namespace UGUI
{
	public class UGUI_DropList : UGUI_Label
	{
		public class UGUI_DropItem : UGUI_SoundButton
		{
			/// <summary>
			/// Id this item stands for; onClickItem reads it from the clicked item to get the new
			/// value.
			/// </summary>
			public int m_item_value;
		}

		/// <summary>
		/// True only between expandList opening the box and the next foldList; while it is true,
		/// m_vbox_drop_list and the global mouse-down listener exist.
		/// </summary>
		bool m_is_expanded;
		bool m_dirty_enums_list;
		bool m_dirty_enum;
		bool m_read_only;
		bool m_dirty_read_only;
		/// <summary>
		/// Ids are not checked for uniqueness; the label takes the name of the first entry whose id
		/// matches.
		/// </summary>
		List< Pair< int, string > > m_enums = new List< Pair< int, string > >();
		/// <summary>
		/// Starts at -1; if no entry has this id, commitProperties leaves the label text as it was.
		/// </summary>
		int m_enum_value = -1;

		/// <summary>
		/// When false, entries with the current id are left out of the opened box.
		/// </summary>
		public bool show_current_item_in_drop_list;

		UGUI_VBox m_vbox_drop_list;

		public UGUI_DropList()
		{
			// window_state selects the look; this class sets only "folded", "expanded" and
			// "readonly".
			window_state = "folded";

			m_is_expanded = false;
			// Needed so clicks arrive as eClick events, which open and close the box.
			generate_click = true;
			mouse_opaque = true;
			clip_text = true;

		}

		public void addEnum( int id, string name )
		{
			m_enums.Add( new Pair< int, string >( id, name ) );
			m_dirty_enums_list = true;
			invalidateProperties();
		}

		public void clearEnums()
		{
			m_enums.Clear();
			m_dirty_enums_list = true;
			invalidateProperties();
		}

		public int enum_value 
		{
			get
			{
				return m_enum_value;
			}
			set
			{
				if ( m_enum_value != value )
				{
					m_enum_value = value;
					m_dirty_enum = true;
					invalidateProperties();
				}
			}
		}
	
		public bool read_only 
		{
			get
			{
				return m_read_only;
			}
			set
			{
				if ( m_read_only != value )
				{
					m_read_only = value;
					m_dirty_read_only = true;
					invalidateProperties();
				}
			}
		}
	

		//methods
		public override void createChildren()
		{
			base.createChildren();
			text_horizontal_alignment = EPositioning.eLeft;
			addEventListener( UGUI_Event.EType.eClick, onClickExpand );
			// Any visibility change closes the box, which sits in the tooltips layer rather than
			// under this control.
			addEventListener( UGUI_Event.EType.eVisibility, onVisibilityChange );
		}

		public override void onDestroy()
		{
			base.onDestroy();
			// Folding removes the box and the global listener, whose delegate still points at this
			// control.
			foldList();
		}

		public override void commitProperties()
		{
			base.commitProperties();
			// A changed list and a changed value both need only the label text re-synced. With no
			// matching id, the text stays unchanged.
			if ( m_dirty_enums_list || m_dirty_enum )
			{
				m_dirty_enums_list = false;
				m_dirty_enum = false;
				for ( int i = 0; i < m_enums.Count; ++i )
				{
					if( m_enums[i].first == m_enum_value )
					{
						text = m_enums[i].second;
						break;
					}
				}
			}
			
			if ( m_dirty_read_only )
			{
				m_dirty_read_only = false;
				// Folds first, so an open box closes before the control switches its look.
				foldList();
				if ( m_read_only )
				{
					window_state = "readonly";
				}
				else
				{
					window_state = "folded";
				}
			}
		}

		void onClickExpand( UGUI_Event ugui_event )
		{
			if ( read_only )
			{
				return;
			}
			if ( m_is_expanded )
			{
				foldList();
			}
			else
			{
				expandList();
			}
		}

		void onClickItem( UGUI_Event ugui_event )
		{
			int new_value = ( ugui_event.instigator as UGUI_DropList.UGUI_DropItem ).m_item_value;
			// Choosing the current id again sends no event but still closes the box.
			if ( enum_value != new_value )
			{
				// Goes through the setter, so the label text is refreshed on the next
				// commitProperties.
				enum_value = new_value;
				dispatchEvent( new UGUI_EventValueInt( this, new_value ) );
			}
			foldList();
		}

		void onVisibilityChange( UGUI_Event ev )
		{
			foldList();
		}

		public void foldList()
		{
			if ( m_is_expanded )
			{
				m_is_expanded = false;
				window_state = "folded";
				if ( null != m_vbox_drop_list )
				{
					// The box is rebuilt on every expand. Entries added while it is open therefore
					// appear only after it is reopened.
					UGUI_Manager.layout_manager.removeWindow( m_vbox_drop_list );
					m_vbox_drop_list = null;
				}
				removeHandlerToRawMouseDown();
			}
		}

		void expandList()
		{
			if ( read_only )
			{
				return;
			}
			// When the current item is hidden from the list, its entries are not counted. With a
			// single enum and the current item hidden the count is 0 and nothing opens.
			int enums_to_process_count = m_enums.Count;
			if ( !show_current_item_in_drop_list )
			{
				for ( int i = 0; i < m_enums.Count; ++i )
				{
					if ( m_enums[i].first == m_enum_value )
					{
						--enums_to_process_count;
					}
				}
			}
			if ( enums_to_process_count <= 0 )
			{
				return;
			}
			m_is_expanded = true;
			window_state = "expanded";
			if ( null == m_vbox_drop_list )
			{
				// The "middle" and "bottom" decorations style the items; their hover variants are
				// optional.
				UGUI_DisplayElement ue_middle = findDecorationWithState( "middle" );
				UGUI_DisplayElement ue_bottom = findDecorationWithState( "bottom" );
				UGUI_DisplayElement ue_middle_hover = findDecorationWithState( "middle_hover" );
				UGUI_DisplayElement ue_bottom_hover = findDecorationWithState( "bottom_hover" );

				// Without decorations, item heights fall back to the control's own height.
				float middle_height = height;
				if ( null != ue_middle )
				{
					middle_height = ue_middle.m_rectangle.height;
				}
				float bottom_height = height;
				if ( null != ue_bottom )
				{
					bottom_height = ue_bottom.m_rectangle.height;
				}

				// The last shown item uses the bottom height and the others the middle height. For
				// example, 3 items with middle 20 and bottom 24 give 24 + 2 * 20 = 64.
				float full_height = bottom_height + ( enums_to_process_count - 1 ) * middle_height;

				m_vbox_drop_list = new UGUI_VBox
				{
					width = width,
					height = full_height,
					auto_layout = EPositioning.eLeft
				};
				// The box goes into the tooltips layer, not under this control, so the enter-frame
				// handler below has to position it.
				m_layout_manager.getTooltips().addChild( m_vbox_drop_list );

				float max_width_of_item = 0f;
				// Counts down the items still to add; the item added while it equals 1 is treated
				// as the last one.
				int tmp_enum_to_process_count = enums_to_process_count;
				for ( int i = 0; i < m_enums.Count; ++i )
				{
					// The current value is skipped by its id, so every entry whose id equals it is
					// left out, and none of them are counted in the height.
					if( !show_current_item_in_drop_list && m_enums[i].first == enum_value )
					{
						continue;
					}

					UGUI_DropItem ui_item = new UGUI_DropItem
					{
						text = m_enums[i].second,
						m_item_value = m_enums[i].first,
						
						percent_width = 100f,
						height = middle_height,
						clip_text = false,
						text_horizontal_alignment = EPositioning.eLeft,
						padding_left = padding_left,
					};
					ui_item.font_name = font_name;
					ui_item.font_size = font_size;
					ui_item.font_style = font_style;
					ui_item.content_color = content_color;

					ui_item.show_text_shadow = show_text_shadow;
					ui_item.shadow_color = shadow_color;
					ui_item.shadow_offset = shadow_offset;
					ui_item.show_text_outline = show_text_outline;

					m_vbox_drop_list.addChild( ui_item );

					// Measures the unclipped text within a 1000 by 1000 bound, to find the widest
					// entry.
					Vector2 text_size = ui_item.calculateTextSize( 1000, 1000 );
					max_width_of_item = Mathf.Max( max_width_of_item, text_size.x );
					// Every item but the last gets a copy of the middle decoration with an empty
					// state, plus a hover copy in state "over". report_mouse_over is turned on
					// only when that hover copy exists.
					if ( 1 < tmp_enum_to_process_count )
					{
						if ( null != ue_middle )
						{
							UGUI_DisplayElement ue = ue_middle.cloneMe();
							ue.m_state = string.Empty;
							ui_item.addDisplayElement( ue, false );

							if ( null != ue_middle_hover )
							{
								UGUI_DisplayElement cloned_ue = ue_middle_hover.cloneMe();
								cloned_ue.m_state = "over";
								ui_item.addDisplayElement( cloned_ue, false );
								ui_item.report_mouse_over = true;
							}
						}
					}
					else
					{
						if ( null != ue_bottom )
						{
							// The last item drops any display elements it already has, takes the
							// bottom height and gets the bottom decorations.
							ui_item.clearDisplayElements();
							ui_item.height = bottom_height;
							UGUI_DisplayElement ue = ue_bottom.cloneMe();
							ue.m_state = string.Empty;
							ui_item.addDisplayElement( ue, false );

							if ( null != ue_bottom_hover )
							{
								UGUI_DisplayElement cloned_ue = ue_bottom_hover.cloneMe();
								cloned_ue.m_state = "over";
								ui_item.addDisplayElement( cloned_ue, false );
								ui_item.report_mouse_over = true;
							}
						}
					}

					ui_item.addEventListener( UGUI_Event.EType.eClick, onClickItem );
					--tmp_enum_to_process_count;
				}

				// The width is the larger of the minimum width and the widest text, each plus
				// padding. For example, min_width 80, padding 4 + 4 and widest text 120 give
				// max(88, 128) = 128.
				m_vbox_drop_list.width = Mathf.Max( min_width + padding_left + padding_right, max_width_of_item + padding_left + padding_right );
				// Removed again in foldList through removeHandlerToRawMouseDown.
				m_layout_manager.m_events_manager.addGlobalEventListener( UGUI_Event.EType.eRawMouseDown, onRawMouseDown );

				m_vbox_drop_list.addEventListener( UGUI_Event.EType.eEnterFrame, ( ev ) => {
					// Each frame the box is placed at the control's bottom-left corner in desktop
					// coordinates, one unit higher so it overlaps the control's edge by 1.
					Vector2 pos = transformWindowToDesktop( new Vector2( 0 , height ) );
					ev.instigator.x = pos.x;
					ev.instigator.y = pos.y - 1f;
				});
			}
		}

		void onRawMouseDown( UGUI_Event ev )
		{
			Vector2 mouse_pos = m_layout_manager.getMousePosition();
			// Clicks on the control itself are left to onClickExpand, and clicks inside the box
			// are left to its items.
			if( !isLocalPositionInWindow( transformDesktopToWindow( mouse_pos ) ) && !m_vbox_drop_list.isLocalPositionInWindow( m_vbox_drop_list.transformDesktopToWindow( mouse_pos ) ) )
			{
				foldList();
			}
		}

		void removeHandlerToRawMouseDown()
		{
			m_layout_manager.m_events_manager.removeGlobalEventListener( UGUI_Event.EType.eRawMouseDown, onRawMouseDown );
		}
	}
}
