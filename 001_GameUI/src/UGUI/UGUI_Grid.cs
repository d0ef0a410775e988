/*
 * Places child components in the cells of a rows-by-columns grid of fixed-size cells, with gaps
 * between cells and optional per-cell offsets. Children must come through addItem, which keeps a
 * position list beside the normal child list; onDetachChild keeps the two in step when a child
 * leaves. Changing rows or columns makes commitProperties remove the items and offsets outside the
 * new bounds. Every size-related setter also invalidates measure and updateDisplayList, which
 * compute the grid's wrapped size and each item's position.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using BasicTypes;

namespace UGUI
{
	public class UGUI_Grid : UGUI_Group
	{
		float m_item_width;
		float m_item_height;
		bool m_dirty_grid_size;
		int m_rows;
		int m_columns;
		float m_horizontal_gaps;
		float m_vertical_gaps;

		/// <summary>
		/// One entry per occupied cell; addItem keeps cells unique by removing the old occupant
		/// first.
		/// </summary>
		List< Pair< Point2i, UGUI_Component > > m_items = new List<Pair<Point2i, UGUI_Component>>();
		/// <summary>
		/// Offsets are keyed by cell, separately from items, and stay when the item in that cell is
		/// replaced.
		/// </summary>
		List< Pair< Point2i, Point2f > > m_offsets = new List<Pair<Point2i, Point2f>>();
		
		public UGUI_Grid()
		{
			// Wrap mode makes the grid take the size computed in measure.
			width_mode = ESizeMode.eWrap;
			height_mode = ESizeMode.eWrap;
		}

		public override void addChild( UGUI_Component child )
		{
			// A child added this way would have no cell, so only addItem may add children.
			throw new Exception( "Do not use addChild with UGUI_Grid!" );
		}

		public float item_width 
		{
			get
			{
				return m_item_width;
			}
			set
			{
				if ( m_item_width != value )
				{
					m_item_width = value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}
		public float item_height 
		{
			get
			{
				return m_item_height;
			}
			set
			{
				if ( m_item_height != value )
				{
					m_item_height = value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}

		public void addItem( Point2i pos, UGUI_Component item ) 
		{
			int item_index = findItemIndexAtPosition( pos );
			if( item_index != -1 )
			{
				UGUI_Component existent_item = m_items[item_index].second;
				// This relies on removeWindow reaching onDetachChild, which deletes the old entry
				// from m_items before the new pair is added.
				m_layout_manager.removeWindow( existent_item );
			}
			base.addChild( item );
			m_items.Add( new Pair<Point2i, UGUI_Component>( pos, item ) );
		}

		public UGUI_Component getItem( Point2i pos )
		{
			int index = findItemIndexAtPosition( pos );
			if( -1 != index )
			{
				return m_items[index].second;
			}
			return null;
		}

		public void addOffset( Point2i pos, Point2f offset )
		{
			int offset_index = findOffsetIndexAtPosition( pos );
			if ( -1 != offset_index )
			{
				m_offsets[offset_index] = new Pair<Point2i, Point2f>( pos, offset );
			}
			else
			{
				m_offsets.Add( new Pair<Point2i, Point2f>( pos, offset ) );
			}
		}

		public override void onDetachChild( UGUI_Component child )
		{
			base.onDetachChild( child );
			int index = findItemIndex( child );
			if( -1 != index )
			{
				m_items.RemoveAt( index );
			}
		}

		int findItemIndex( UGUI_Component component )
		{
			for ( int i = 0; i < m_items.Count; ++i )
			{
				if ( component == m_items[i].second )
				{
					return i;
				}
			}
			return -1;
		}

		int findItemIndexAtPosition( Point2i pos )
		{
			for ( int i = 0; i < m_items.Count; ++i )
			{
				if ( m_items[i].first == pos )
				{
					return i;
				}
			}
			return -1;
		}

		int findOffsetIndexAtPosition( Point2i pos )
		{
			for ( int i = 0; i < m_offsets.Count; ++i )
			{
				if ( m_offsets[i].first == pos )
				{
					return i;
				}
			}
			return -1;
		}

		public int rows 
		{
			get
			{
				return m_rows;
			}
			set
			{
				if ( m_rows != value )
				{
					// Only rows and columns can leave items outside the grid, so only they trigger
					// resizeGrid.
					m_dirty_grid_size = true;
					m_rows = value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}

		public int columns 
		{
			get
			{
				return m_columns;
			}
			set
			{
				if ( m_columns != value )
				{
					m_dirty_grid_size = true;
					m_columns = value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}

		public float horizontal_gaps 
		{
			get
			{
				return m_horizontal_gaps;
			}
			set
			{
				if ( m_horizontal_gaps != value )
				{
					m_horizontal_gaps = value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}

		public float vertical_gaps 
		{
			get
			{
				return m_vertical_gaps;
			}
			set
			{
				if ( m_vertical_gaps != value )
				{
					m_vertical_gaps = value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}
	
		public override void commitProperties()
		{
			base.commitProperties();
			if ( m_dirty_grid_size )
			{
				m_dirty_grid_size = false;
				resizeGrid();
			}
		}

		void resizeGrid()
		{
			for ( int i = 0; i < m_items.Count; )
			{
				// i is not advanced here. removeWindow has to lead to onDetachChild removing this
				// entry, which shifts the next entry into slot i; otherwise the loop would not
				// move on.
				if( m_items[i].first.x >= columns || m_items[i].first.y >= rows )
				{
					m_layout_manager.removeWindow( m_items[i].second );
				}
				else
				{
					++i;
				}
			}
			for ( int i = 0; i < m_offsets.Count; )
			{
				if( m_offsets[i].first.x >= columns || m_offsets[i].first.y >= rows )
				{
					m_offsets.RemoveAt( i );
				}
				else
				{
					++i;
				}
			}
		}

		public override void measure()
		{
			base.measure();
			// The width is the cells, plus the gaps between them, plus padding. For example, 3
			// columns of 40 with gaps of 5 and padding 2 + 2 give 120 + 10 + 4 = 134. With 0
			// columns, only the padding remains.
			float measured_width = columns * item_width;
			if ( 1 < columns )
			{
				measured_width += ( columns - 1 ) * horizontal_gaps;
			}
			m_measured_width = constraintWidth( measured_width + padding_left + padding_right );


			float measured_height = rows * item_height;
			if ( 1 < rows )
			{
				measured_height += ( rows - 1 ) * vertical_gaps;
			}
			m_measured_height = constraintHeight( measured_height + padding_top + padding_bottom );
		}

		public override void updateDisplayList(float unscaled_width, float unscaled_height)
		{
			foreach ( Pair< Point2i, UGUI_Component > pair in m_items )
			{
				// Cell (2, 1), with 40 by 30 cells and gaps of 5 and 4, lands at x = 2 * 45 = 90
				// and y = 1 * 34 = 34, before any offset is added.
				float x = pair.first.x * ( item_width + horizontal_gaps );
				float y = pair.first.y * ( item_height + vertical_gaps );
				int offset_index = findOffsetIndexAtPosition( pair.first );
				if ( offset_index != -1 )
				{
					x += m_offsets[offset_index].second.x;
					y += m_offsets[offset_index].second.y;
				}

				UGUI_Component item = pair.second;
				float actual_item_width = item.getExplicitOrMeasuredWidth();
				// Percentage-sized items fill exactly one cell. Other items keep their explicit or
				// measured size and may overflow the cell.
				if ( item.width_mode == ESizeMode.ePercentage )
				{
					actual_item_width = item_width;
				}
				
				float actual_item_height = item.getExplicitOrMeasuredHeight();
				if ( item.height_mode == ESizeMode.ePercentage )
				{
					actual_item_height = item_height;
				}
				
				pair.second.setActualSize( actual_item_width, actual_item_height );
				pair.second.move( x, y );
			}
		}
	}
}
