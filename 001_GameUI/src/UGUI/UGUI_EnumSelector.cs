/*
 * Picks one id from an id/name list with an integer slider, showing a title label and the chosen
 * name in a read-only text field. Setters only set dirty flags. commitProperties then pushes the
 * title, slider range, slider position and name into the children built by createChildren, so
 * those children must exist first. Slider moves are turned back into ids and announced with a
 * UGUI_EventValueInt.
 */
using UnityEngine;
using System.Collections.Generic;
using BasicTypes;

namespace UGUI
{
	internal class UGUI_EnumSelector : UGUI_HBox
	{
		bool m_dirtyTitle;
		bool m_enums_list_dirty;
		bool m_enum_dirty;

		string m_title = string.Empty;
		List< Pair< int, string > > m_enums = new List< Pair< int, string > >();
		int m_enum_value = -1;

		UGUI_Label m_label_name;
		UGUI_HorizontalSlider m_slider;
		UGUI_TextField m_text_value;
	
		public UGUI_EnumSelector()
		{
		}

		public string title 
		{
			get
			{
				return m_title;
			}
			set
			{
				if ( m_title != value )
				{
					m_title = value;
					m_dirtyTitle = true;
					invalidateProperties();
				}
			}
		}
	
		public void addEnum( int id, string name )
		{
			m_enums.Add( new Pair< int, string >( id, name ) );
			m_enums_list_dirty = true;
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
					m_enum_dirty = true;
					invalidateProperties();
				}
			}
		}
	

		public override void commitProperties()
		{
			base.commitProperties();
			if ( m_dirtyTitle )
			{
				m_dirtyTitle = false;
				m_label_name.text = title;
			}
			if ( m_enums_list_dirty )
			{
				m_enums_list_dirty = false;
				m_slider.left_value = 0;
				// The range stops just short of Count, so truncating the float gives 0 to Count -
				// 1. With 3 entries, the slider spans 0 to 2.99.
				m_slider.right_value = m_enums.Count - 0.01f;
				// A new list can put the current id at a different index, so the value is
				// re-synced too.
				m_enum_dirty = true;
			}
			if ( m_enum_dirty )
			{
				m_enum_dirty = false;
				int index = -1;
				for( int i = 0; i < m_enums.Count; ++i )
				{
					if( m_enums[i].first == m_enum_value )
					{
						index = i;
						break;
					}
				}
				// An id that is not in the list leaves both the slider and the text as they were.
				if( index != -1 )
				{
					m_slider.current_value = index;
					m_text_value.text = m_enums[index].second;
				}
			}
		}
		public override void createChildren()
		{
			base.createChildren();

			m_label_name = new UGUI_Label
			{
				percent_width = 30,
				height = 30
			};
			addChild( m_label_name );

			m_slider = new UGUI_HorizontalSlider
			{
				percent_width = 40,
				height = 30,
				integer_slider = true
			};
			addChild( m_slider );
			m_slider.addEventListener( UGUI_Event.EType.eValueFloat, onSliderChange );

			m_text_value = new UGUI_TextField
			{
				percent_width = 20,
				height = 30,
				read_only = true,
			};
			addChild( m_text_value );
		}

		void onSliderChange( UGUI_Event ugui_event )
		{
			// The cast truncates, matching the range set in commitProperties; indices outside the
			// list are ignored.
			int new_index = (int)( ugui_event as UGUI_EventValueFloat ).value;
			if( 0 <= new_index && m_enums.Count > new_index )
			{
				int new_value = m_enums[new_index].first;
				if ( new_value != enum_value )
				{
					enum_value = new_value;
					dispatchEvent( new UGUI_EventValueInt( this, enum_value ) );
				}
			}
		}
	}
}
