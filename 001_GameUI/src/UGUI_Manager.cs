using System;
using System.Collections;
using System.Collections.Generic;
using UGUI;
using UnityEngine;

public class UGUI_Manager {
	//local objects
	private UGUI_Root							m_root;					//main container
	private UGUI_RelativeLayout					m_bottom;				//mid layer 0
	private UGUI_RelativeLayout					m_desktop;				//mid layer 20
	private UGUI_RelativeLayout					m_tooltips;				//mid layer 40
	private UGUI_RelativeLayout					m_cursors;				//mid layer 60

	//public objects
	public  UGUI_TexturesManager				m_textures_manager				= new UGUI_TexturesManager();
	public  UGUI_FontsManager					m_fonts_manager					= new UGUI_FontsManager();
	public  UGUI_DragAndDropManager				m_drag_and_drop_manager;
	public  UGUI_HooverManager					m_hoover_manager;
	public  UGUI_TooltipsManager				m_tooltips_manager;
	public	UGUI_ShortcutsManager				m_shortcuts_manager				= new UGUI_ShortcutsManager();
	public	UGUI_TimersManager					m_timers_manager				= new UGUI_TimersManager();
	public	UGUI_EventsManager					m_events_manager				= new UGUI_EventsManager();
	public	UGUI_ComponentsAligner				m_desktop_aligner;
	public	PerformanceCounters					m_performance_counters			= new PerformanceCounters();

	//begin static implementation
	private static UGUI_Manager					m_layout_manager;
	public static UGUI_Manager layout_manager {
		get {
			if( m_layout_manager == null ) {
				m_layout_manager = new UGUI_Manager();
			}
			return m_layout_manager;
		}
	}

	//use this instead
	public static UGUI_Manager instance {
		get {
			return layout_manager;
		}
	}

	//liczniki debugowe
	private int									m_local_update_counter;
	private GameObject							m_go;
	private UGUI_Manager_MonoBehaviour			m_mono_behaviour;

	//obiekt kursora
	private UGUI_Component						m_mouse_cursor;				//jeœli ró¿ny od null, jest uŸyty przez mena¿era i umieszczony w oknie cursors
	private UGUI_Component						m_new_mouse_cursor;			//nowy kursor czeka na swoj¹ kolejkê (¿eby kolejnoœæ komponentów na layoucie siê zgadza³a)
	private	bool								m_should_set_cursor;

	//tablica invalidations dla poszczególnych faz cyklu ¿ycia
	private int									m_invalid_properties_next_frame;
	private int									m_invalid_size_next_frame;
	private int									m_invalid_display_next_frame;
	private float								m_last_enter_frame;
	private float								m_enter_frame_delta;
	private int									m_num_enter_frame_events;
	private SortedList< uint, UGUI_Component >[]m_invalidate_properties			= new SortedList< uint, UGUI_Component >[ 2 ] { new SortedList< uint, UGUI_Component >(), new SortedList< uint, UGUI_Component >() };
	private int									m_invalid_properties_current_frame = 1;
	public	SortedList< uint, UGUI_Component >[]m_invalidate_size				= new SortedList< uint, UGUI_Component >[ 2 ] { new SortedList< uint, UGUI_Component >(), new SortedList< uint, UGUI_Component >() };
	private int									m_invalid_size_current_frame	= 1;
	public	SortedList< uint, UGUI_Component >[]m_invalidate_display			= new SortedList< uint, UGUI_Component >[ 2 ] { new SortedList< uint, UGUI_Component >(), new SortedList< uint, UGUI_Component >() };
	private int									m_invalid_display_current_frame = 1;
	private bool								m_during_commit;	
	private int									m_commit_level					= -1;
	private bool								m_during_measure;
	private int									m_measure_level					= -1;

	//rozmiar ekranu przy ostatnim update
	public	float								m_screen_width;
	public	float								m_screen_height;

	public	EventType							m_recent_event_type				= EventType.Ignore;
	public 	Vector2								m_mouse_position				= new Vector2( 0, 0 );

	public delegate bool						FindWindowCallback( UGUI_Component component );

	//	CONSTRUCTOR
	public UGUI_Manager() {
		m_drag_and_drop_manager	= new UGUI_DragAndDropManager( this );
		m_hoover_manager		= new UGUI_HooverManager( this );
		m_tooltips_manager		= new UGUI_TooltipsManager( this );

		//mono behaviour do updatowania i onGUI
		m_go					= new GameObject("UGUI_LayoutManager");
		ImmortalGameObjects.Get.add(m_go);
		m_mono_behaviour		= m_go.AddComponent< UGUI_Manager_MonoBehaviour >();
		m_mono_behaviour.m_manager = this;

		//s³uchamy myszy
		BasicTypes.MouseInputDispatcher.dispatcher.addListener( onMouseInputDispatcherEvent, 0 );

		loadSkin();
	}

	public UGUI_RelativeLayout cursor_parent {
		get { return m_cursors; }
	}

#region misc public API
	public void reset() {
		Log.Info( "resetting UGUI_Manager...", Log.ECategory.DEFAULT );
		// Destroying the host GameObject is expected to lead to OnDestroy, which removes the root
		// tree. Nothing happens before a root exists.
		if( m_root != null && m_go != null ) {
			UnityEngine.Object.DestroyImmediate( m_go );
		}
	}

	public UGUI_Component findWindowByName( string name ) {
		if( m_desktop != null ) {
			return m_desktop.findDescendantByName( name );			
		} else {
			return null;
		}
	}

	public Vector2 getMousePosition() {
		return m_mouse_position;
	}

	public void findWindowAtPositionTopFirst( Vector2 position, FindWindowCallback callback ) {
		recursivelyFindWindowAtPositionTopFirst( m_root, position, callback );
	}

	public void findWindowAtPositionBottomFirst( Vector2 position, FindWindowCallback callback ) {
		recursivelyFindWindowAtPositionBottomFirst( m_root, position, callback );
	}

	/// <summary>
	/// Returns false once a callback asks to stop, which ends the whole search. Children are
	/// searched from the top sibling down before the window's own callback runs, so the topmost hit
	/// is reported first.
	/// </summary>
	public bool recursivelyFindWindowAtPositionTopFirst( UGUI_Component window, Vector2 position, FindWindowCallback callback ) {
		if( window == null ) {
			return true;
		}

		if( !window.isVisibleInHierarchy() || !window.isEnabledInHierarchy() ) {
			return true;
		}

		if( !window.rectangle.Contains( position ) ) {
			return true;
		}

		// Child rectangles are relative to the parent's active rectangle, so the point is moved
		// into that space before recursing.
		Vector3 position_in_parent_window = new Vector3( position.x - window.m_active_rectangle.x, position.y - window.m_active_rectangle.y, 0 );

		//recurse children
		UGUI_Component child = window.m_top_child;
		if( 0 < window.m_children.Count && window.m_top_child == null ) {
			Log.Info( "children count greater than 0, but top child is null!", Log.ECategory.DEFAULT );
		}
		while( child != null ) {
			if( !recursivelyFindWindowAtPositionTopFirst( child, position_in_parent_window, callback ) ) {
				return false;
			}
			child = child.m_sibling_below;
		}

		//execute callback
		if( !callback( window ) ) {
			return false;
		}

		return true;
	}

	private bool recursivelyFindWindowAtPositionBottomFirst( UGUI_Component window, Vector2 position, FindWindowCallback callback ) {
		if( window == null ) {
			return true;
		}

		// Only this window's own visible flag is checked here, unlike the top-first search, which
		// checks visibility up the hierarchy.
		if( !window.visible || !window.isEnabledInHierarchy() ) {
			return true;
		}

		if( !window.rectangle.Contains( position ) ) {
			return true;
		}

		//execute callback
		if( !callback( window ) ) {
			return false;
		}

		Vector3 position_in_parent_window = new Vector3( position.x - window.m_active_rectangle.x, position.y - window.m_active_rectangle.y, 0 );

		//recurse children
		UGUI_Component child = window.m_top_child;
		if( 0 < window.m_children.Count && window.m_top_child == null ) {
			Log.Info( "children count greater than 0, but top child is null!", Log.ECategory.DEFAULT );
		}
		while( child != null ) {
			if( !recursivelyFindWindowAtPositionBottomFirst( child, position_in_parent_window, callback ) ) {
				return false;
			}
			child = child.m_sibling_below;
		}

		return true;
	}

	public GameObject go {
		get { return m_go; }
	}

	public void OnDestroy() {
		//remove listeners
		m_tooltips_manager.dispose();
		if( BasicTypes.MouseInputDispatcher.isDispatcherReady() ) {
			BasicTypes.MouseInputDispatcher.dispatcher.removeListener( onMouseInputDispatcherEvent, 0 );
		}

		//unreference everything
		if( m_root != null ) {
			if( m_desktop_aligner != null ) {
				m_desktop_aligner.dispose();
				m_desktop_aligner = null;
			}
			// Removing the root also clears the layer fields, because removeWindow nulls each of
			// them when it matches.
			this.removeWindow( m_root );
		}

		m_go				= null;
		m_mono_behaviour	= null;

		// Only the singleton clears the static field, so the next call to instance builds a fresh
		// manager.
		if( this == m_layout_manager ) {
			m_layout_manager = null;
		}
	}

	bool onMouseInputDispatcherEvent( BasicTypes.MouseInputDispatcher.MouseEvent mouse_event ) {
		// Returning false when a UI window is hovered tells the dispatcher the input was used by
		// the interface.
		if( m_hoover_manager.m_hoovered_window != null ) {
			return false;
		}
		return true;
	}
#endregion

#region helpers
	private void loadSkin() {
	}

	public void addWindow( UGUI_Component window ) {
		if( m_root == null ) {
			buildRoot();
		}
		m_desktop.addChild( window );
	}


	//
	//	Removes the UGUI_Component from it's parent,
	//	removes it's subhierarchy from all the lists,
	//	and updates/removes the subcomponents.
	//
	public void removeWindow( UGUI_Component window ) {
		//notify window
		//	window might perform some cleanup operations 
		//	- removing any kind of reference held to UGUI_Managed classes
		//	- child might decide to perform onDestroy on itself here
		UGUI_Event event_on_destroy = new UGUI_Event(UGUI_Event.EType.eOnDestroy, window);
		// Propagation is stopped so that only this window handles its destroy event.
		event_on_destroy.stop_propagation = true;
		m_events_manager.propagateEvent( window, event_on_destroy );
		window.onDestroy();

		//remove component internal references to UGUI_Manager
		if( m_root == window ) {
			m_root = null;
		}
		if( m_bottom == window ) {
			m_bottom = null;
		}
		if( m_desktop == window ) {
			m_desktop = null;
		}
		if( m_tooltips == window ) {
			m_tooltips = null;
		}
		if( m_cursors == window ) {
			m_cursors = null;
		}

		//remove window from it's managers
		m_hoover_manager.removeWindow( window );
		m_tooltips_manager.removeWindow( window );	// remove sub hierarchy?
		m_drag_and_drop_manager.removeWindow( window );	// remove sub hierarchy?

		//
		//	remove children
		//
		window.clearChildren();

		//
		//	detach the window
		//

		if( window.m_parent != null ) {
			window.m_parent.detachChild( window );
		}

		//
		//	remove references from managers
		//

		//remove events registered for this instigator
		m_events_manager.removeEventsForInstigator( window );

		//remove any leftover references to the window
		removeFromInvalidations( window );

		//remove internal references on the manager
		if( m_mouse_cursor == window ) {
			m_mouse_cursor = null;
		}
		if( m_new_mouse_cursor == window ) {
			m_new_mouse_cursor = null;
		}

		//remove the window's reference to the manager
		//	at this point no child of the window should reference the manager
		//	and we know there are no other references to updated phases
		window.m_layout_manager = null;
	}

	public void removeFromInvalidations( UGUI_Component component ) {
		//
		//	remove refernces in invalidations
		//
		int index = m_invalidate_properties[ m_invalid_properties_current_frame ].IndexOfValue( component );
		if( -1 != index ) {
			m_invalidate_properties[ m_invalid_properties_current_frame ].RemoveAt( index );
		}
		index = m_invalidate_properties[ m_invalid_properties_next_frame ].IndexOfValue( component );
		if( -1 != index ) {
			m_invalidate_properties[ m_invalid_properties_next_frame ].RemoveAt( index );
		}

		index = m_invalidate_size[ m_invalid_size_current_frame ].IndexOfValue( component );
		if( -1 != index ) {
			m_invalidate_size[ m_invalid_size_current_frame ].RemoveAt( index );
		}
		index = m_invalidate_size[ m_invalid_size_next_frame ].IndexOfValue( component );
		if( -1 != index ) {
			m_invalidate_size[ m_invalid_size_next_frame ].RemoveAt( index );
		}

		index = m_invalidate_display[ m_invalid_display_current_frame ].IndexOfValue( component );
		if( -1 != index ) {
			m_invalidate_display[ m_invalid_display_current_frame ].RemoveAt( index );
		}
		index = m_invalidate_display[ m_invalid_display_next_frame ].IndexOfValue( component );
		if( -1 != index ) {
			m_invalidate_display[ m_invalid_display_next_frame ].RemoveAt( index );
		}
	}



	public UGUI_RelativeLayout getBottom() {
		if( m_bottom == null ) {
			buildRoot();
		}
		return m_bottom;
	}
	public UGUI_RelativeLayout getDesktop() {
		if( m_desktop == null ) {
			buildRoot();
		}
		return m_desktop;
	}
	public UGUI_RelativeLayout getTooltips() {
		if( m_tooltips == null ) {
			buildRoot();
		}
		return m_tooltips;
	}
	public UGUI_RelativeLayout getCursors() {
		if( m_cursors == null ) {
			buildRoot();
		}
		return m_cursors;
	}

	//
	//	Builds all the standard containers:
	//
	//	Bottom [0]
	//	Desktop [20]
	//	Tooltips [40]
	//	Cursors [60]
	//
	// The layers span the screen: the mouse passes through them to the windows on them.
	private void buildRoot() {
		// Root starts at size 0. testRootWindowResize gives it the screen size on the next GUI
		// call in which the screen size differs from the stored one.
		m_root				= new UGUI_Root() {
			m_name			= "Root",
			mouse_opaque	= false,
			x				= 0,
			y				= 0,
			width			= 0,
			height			= 0,
			m_layout_manager= this
		};
		m_root.initialize();

		m_bottom			= new UGUI_RelativeLayout() {
			m_name			= "Bottom",
			mouse_opaque	= false,
			x				= 0,
			y				= 0,
			zet_order		= -10,
			percent_width	= 100,
			percent_height	= 100,
		};
		m_root.addChild( m_bottom );

		m_desktop			= new UGUI_RelativeLayout() {
			m_name			= "Desktop",
			mouse_opaque	= false,
			x				= 0,
			y				= 0,
			zet_order		= 0,
			percent_width	= 100,
			percent_height	= 100,
		};
		m_root.addChild( m_desktop );

		// Overlays is kept always on top at z 10, so tooltips and cursors draw above the desktop
		// and bottom layers.
		UGUI_RelativeLayout overlays = new UGUI_RelativeLayout() {
			m_name			= "Overlays",
			mouse_opaque	= false,
			percent_width	= 100,
			percent_height	= 100,
			zet_order		= 10,
			always_on_top	= true,
		};
		m_root.addChild( overlays );

		m_tooltips			= new UGUI_RelativeLayout() {
			m_name			= "Tooltips",
			mouse_opaque	= false,
			x				= 0,
			y				= 0,
			zet_order		= 0,
			percent_width	= 100,
			percent_height	= 100,
		};
		overlays.addChild( m_tooltips );

		m_cursors			= new UGUI_RelativeLayout() {
			m_name			= "Cursors",
			mouse_opaque	= false,
			x				= 0,
			y				= 0,
			zet_order		= 10,
			percent_width	= 100,
			percent_height	= 100,
		};
		overlays.addChild( m_cursors );

		m_desktop_aligner = new UGUI_ComponentsAligner();
	}
#endregion

#region formarks
	public void setCursor( UGUI_Component component ) {
		m_should_set_cursor = true;
		m_new_mouse_cursor = component;
	}

	private void realSetCursor( UGUI_Component component ) {
		//remove prevous cursor
		if( m_mouse_cursor != null ) {
			removeWindow( m_mouse_cursor );
			m_mouse_cursor = null;
		}

		//save and add new one
		m_mouse_cursor = component;
		if( m_mouse_cursor != null ) {
			m_cursors.addChild( m_mouse_cursor );
		}
	}

#endregion

#region invalidations
	//
	//	Key is formed by nest_level << 24 & subcomponent_id
	//	thus, components with higher nest level and higher Id are Top to Bottom
	//
	static uint calculateKeyForTop2Bottom( int nest, int id ) {
		// Packs the nest level into the top byte and the id into the low bits, so a SortedList
		// walks shallower components first. Example: nest 2, id 5 gives 0x02000005, which sorts
		// before nest 3, id 1 at 0x03000001. An id of 2^24 or more spills into the nest byte and
		// breaks that order.
		uint key = (uint)( ( nest << 24 ) + id );
		return key;
	}

	//
	//	components with higher nest level and higher Id are Bottom to Top
	//
	static uint calculateKeyForBottom2Top( int nest, int id ) {
		// Inverts the nest byte, so deeper components get smaller keys and the size list is walked
		// from the deepest level up. Example: nest 2 gives 0xFD000000 plus the id, and nest 3
		// gives 0xFC000000 plus the id, so nest 3 comes first.
		uint key = (uint)( ( ~( nest << 24 ) & unchecked( (int)0xff000000 ) ) + id );
		return key;
	}

	public void invalidateProperties( UGUI_Component window ) {
		//bug: window may be added in midlle of invalidProperties / producing an exception
		//	if component is invalidated during commitProperties, we actually must invalidate it the next phase
		//	otherwise commitProperty might encounter check of execution order if the element is added during commit
		if( m_during_commit && m_commit_level < window.nest_level ) {
			m_invalidate_properties[ m_invalid_properties_current_frame ].Add( calculateKeyForTop2Bottom( window.nest_level, window.window_id ), window );
		} else {
			m_invalidate_properties[ m_invalid_properties_next_frame ].Add( calculateKeyForTop2Bottom( window.nest_level, window.window_id ), window );
		}
	}

	public void invalidateSize( UGUI_Component window ) {
		uint key = calculateKeyForBottom2Top( window.nest_level, window.window_id );

		//bug: up to now, measure usually hadn't assign any layout properties, so it could not violate the percent size resolve flow
		//	so if dirty layout properties issued during size calculation must be invalidated in the next frame
		if( m_during_measure == true && m_measure_level > window.nest_level ) {
			//PROBLEM: one property invalidated and removed by displaylist might issue another property which is deeper in the hierarchy,
			//	so this error occurs, because it is added on the next frame invalidation list, but the current one is in processing
			//	solution: check during adding the size invalidation to current and next
			if( m_invalidate_size[ m_invalid_size_current_frame ].ContainsKey( key ) ) {
				Log.Warning( "UGUI_Manager.invalidateSize has duplicated invalidee in current frame: " + window.ToString() );
				return;
			} else {
				m_invalidate_size[ m_invalid_size_current_frame ].Add( key, window );
			}
		} else {
			//this should never happen
			if( m_invalidate_size[ m_invalid_size_next_frame ].ContainsKey( key ) ) {
				Log.Warning( "UGUI_Manager.invalidateSize has duplicated invalidee in next frame: " + window.ToString() );
				return;
			} else {
				m_invalidate_size[ m_invalid_size_next_frame ].Add( calculateKeyForBottom2Top( window.nest_level, window.window_id ), window );
			}
		}
	}

	public void invalidateDisplayList( UGUI_Component window ) {
		// Unlike invalidateSize there is no duplicate check here, so invalidating the same
		// component twice before the lists swap makes SortedList.Add throw.
		m_invalidate_display[ m_invalid_display_next_frame ].Add( calculateKeyForTop2Bottom( window.nest_level, window.window_id ), window );
	}

#endregion

#region internals
	//
	//	event model - OnGUI execution order:
	//
	//	On<event>
	//		On<Event.type.GetDebugString()>, eg. "OnScrollWheel"
	//
	//	OnGUI
	//		Update() [MonoBehaviour]
	//		EventType.Layout	[Event.current.type]
	//			onInitialize
	//			commitProperties
	//			measure
	//			onResize
	//		EventType.Repaint
	//			onUpdateDisplayList
	//			onPaint
	//

	public void Update() {
		//empty here
	}

	public void OnGUI() {
		if( !Utils.checkScreenSizeSensible() ) {
			return;
		}
		if( m_root == null ) {
			return;
		}
		if( Screen.width <= 0 || Screen.height <= 0 ) {
			Log.Warning( "Screen size invalid: " + Screen.width + " x " + Screen.height );
		}

		MemoryProfiler.CpuProfiler.BeginSample("UGUI_Manager.OnGUI()");

		m_recent_event_type		= Event.current.type;
		m_mouse_position		= determineCurrentMouseOrTouchPosition();

		float real_time_since_startup = Time.realtimeSinceStartup;

		++m_local_update_counter;
		// The counter counts the calls since the last Repaint. It and the performance counters
		// reset on each Repaint, so they cover one painted frame.
		if( m_recent_event_type == EventType.Repaint ) {
			m_local_update_counter = 0;
			m_performance_counters.reset();
		}

		MemoryProfiler.CpuProfiler.BeginSample("01-update root&cursor");
		//
		//	Test the root, to ensure if any new window has entered the hierarchy, and test screen resize
		//	Real phase order is ((commit-measure-display) * N, draw) * 2
		//
		testRootWindowResize();

		//
		//	if cursor has been set outside the event cycle,
		//	it effectively changes at the next assignment
		//
		updateCustomMouseCursor();
		MemoryProfiler.CpuProfiler.EndSample();

		//
		//	test mouse current state
		//
		MemoryProfiler.CpuProfiler.BeginSample("02-hoover");
		m_hoover_manager.update( m_mouse_position );
		m_tooltips_manager.update();
		MemoryProfiler.CpuProfiler.EndSample();

		//
		//	drag and drop pipeline
		//
		MemoryProfiler.CpuProfiler.BeginSample("03-dragndrop");
		m_drag_and_drop_manager.update( m_recent_event_type, m_mouse_position, real_time_since_startup );
		MemoryProfiler.CpuProfiler.EndSample();

		//
		//	update pressed shortcuts
		//
		MemoryProfiler.CpuProfiler.BeginSample("04-shortcuts");
		doShortcuts();
		MemoryProfiler.CpuProfiler.EndSample();

		//
		//	Update all the timers
		//
		if( m_recent_event_type == EventType.Repaint ) {
			MemoryProfiler.CpuProfiler.BeginSample("05-timers");
			m_timers_manager.update();
			MemoryProfiler.CpuProfiler.EndSample();
		}
		
		if( Event.current.type == EventType.Repaint ) {
			MemoryProfiler.CpuProfiler.BeginSample("06-generate enter frame events");
			// The delta is measured between Repaint events only. The first Repaint uses its own
			// time as the last time, so its delta is 0.
			if( m_last_enter_frame == 0 ) {
				m_last_enter_frame = real_time_since_startup;
			}
			m_enter_frame_delta = real_time_since_startup - m_last_enter_frame;
			m_num_enter_frame_events = 0;
			generateEnterFrameEvents( m_root );
			m_last_enter_frame = real_time_since_startup;
			MemoryProfiler.CpuProfiler.EndSample();
		}
		
		MemoryProfiler.CpuProfiler.BeginSample("07-processEvents");
		m_events_manager.processEvents();
		MemoryProfiler.CpuProfiler.EndSample();

		MemoryProfiler.CpuProfiler.BeginSample("08-update tree");
		updateTree();
		MemoryProfiler.CpuProfiler.EndSample();

		MemoryProfiler.CpuProfiler.BeginSample("09-paint tree");
		paintTree();
		MemoryProfiler.CpuProfiler.EndSample();

		MemoryProfiler.CpuProfiler.EndSample();
	}

	private Vector2 determineCurrentMouseOrTouchPosition() {
		Touch [] ts = UnityEngine.Input.touches;
		if( ts.Length > 0 ) {
			//first, we sort descending by finger id
			if( ts.Length > 1 ) {
				// The comparer sorts finger ids in descending order, so the highest id comes first
				// and its touch is used.
				System.Array.Sort( ts, delegate( Touch t1, Touch t2 ) { return t2.fingerId - t1.fingerId; } );
			}
			// Touch positions count y from the bottom of the screen, while IMGUI counts from the
			// top, so y is mirrored against the screen height. Example: with height 720, a touch
			// at y 100 becomes 620.
			return new Vector2( ts[ 0 ].position.x, Screen.height - ts[ 0 ].position.y );
		} else {
			return Event.current.mousePosition;
		}
	}

	//
	//	propagate the shortcuts manager
	//	propagates event like trees tree would
	//	that is : OLD / UGUI_EventScrollWheel / player event (which is owned by the player) / local event
	//	pushes into the shortcuts manager every event that comes to each component
	//
	private void doShortcuts() {
		MemoryProfiler.CpuProfiler.BeginSample("UGUI_Manager.doShortcuts()");
		if( Event.current.type == EventType.KeyDown && Event.current.keyCode != KeyCode.None ) {
			UGUI_ShortcutsManager.ShortcutInfo uiShortcutInfo = new UGUI_ShortcutsManager.ShortcutInfo {
				key		= Event.current.keyCode,
				modifiers= Event.current.modifiers,
			};
			m_shortcuts_manager.executeShortcut( uiShortcutInfo );
		}

		if( Event.current.type == EventType.ScrollWheel && m_hoover_manager.m_hoovered_window != null ) {
			m_hoover_manager.m_hoovered_window.dispatchEvent( new UGUI_EventMouseWheel(m_hoover_manager.m_hoovered_window, Event.current.delta, m_mouse_position ) );
		}
		MemoryProfiler.CpuProfiler.EndSample();
	}

	//
	//	Dispatch enterFrame events
	//
	private void generateEnterFrameEvents( UGUI_Component component ) {
		// A hidden or disabled component stops the walk, so none of its descendants receive
		// enter-frame events either.
		if( component != null && component.visible == true && component.enabled == true ) {
			//dont waste cpu cycles if no one listens on that
			MemoryProfiler.CpuProfiler.BeginSample("hasEventListener");
			if( component.canHandleEvent( UGUI_Event.EType.eEnterFrame ) ) {
				// The second value works out to the current real time, because the delta plus the
				// last frame time equals the time sampled this call.
				component.dispatchEvent( new UGUI_EventEnterFrame( component, m_enter_frame_delta, m_enter_frame_delta + m_last_enter_frame ) );
				++m_num_enter_frame_events;
			}
			MemoryProfiler.CpuProfiler.EndSample();

			for( int i = 0; i < component.m_children.Count; ++i ) {
				generateEnterFrameEvents( component.m_children[ i ] );
			}
		}
	}

	//
	//	at this moment the only custom mouse cursor that it handles, UGUI_CustomMouseCursor, reacts to computing of the actual cursor size
	//	thus it must be dispatched (sent OnResize) before the measure phase, which computes the UGUI_CustomMouseCursor actual size
	//
	//	also in case of other cursors that react on size, the appropriate mouse position should be taken to the calculations
	//
	private void updateCustomMouseCursor() {
		// The cursor is swapped only here, inside the GUI cycle, so adding and removing windows
		// never happens in the middle of a traversal.
		if( m_should_set_cursor ) {
			m_should_set_cursor = false;
			realSetCursor( m_new_mouse_cursor );
			m_new_mouse_cursor = null;
		}

		if( m_mouse_cursor != null ) {
			// Centres the cursor on the pointer using its current size. This runs before measure,
			// so a cursor resized this frame is placed with its old size.
			m_mouse_cursor.x = m_mouse_position.x - m_mouse_cursor.width * 0.5f; //same as movAnchor( 0.5f, 0.5f );
			m_mouse_cursor.y = m_mouse_position.y - m_mouse_cursor.height * 0.5f;
		}
	}

	//
	//	we assume that the whole application display area is the root component
	//
	private void testRootWindowResize() {
		MemoryProfiler.CpuProfiler.BeginSample("UGUI_Manager.testRootWindow()");
		bool resize_applicable = false;
		float screen_width = Screen.width;
		float screen_height = Screen.height;
		// Only a change in screen size resets the root, so on the first call, with the stored
		// sizes at 0, the root is given the screen size.
		if( m_screen_width != screen_width || m_screen_height != screen_height ) {
			m_screen_width = screen_width;
			m_screen_height = screen_height;
			resize_applicable = true;
		}

		if( resize_applicable && m_root != null ) {
			m_root.width = m_screen_width;
			m_root.height = m_screen_height;
			m_root.move( 0, 0 );
			m_root.setActualSize( m_screen_width, m_screen_height );
		}
		MemoryProfiler.CpuProfiler.EndSample();
	}

	//
	//	test if any invalid properties in any phase left
	//
	private int getNumDirties() {
	
		int result = 0;
		result += m_invalidate_properties[ m_invalid_properties_current_frame ].Count;
		// The size and display lists are indexed with the properties frame index. The three
		// indices are flipped together in updateTree, so they stay equal.
		result += m_invalidate_size[ m_invalid_properties_current_frame ].Count;
		result += m_invalidate_display[ m_invalid_properties_current_frame ].Count;
		return result;
	}

	//
	//	Supposedly the most important part of the drawer. full cycle from discriminating the next layout invalidation schedule,
	//	though discriminating current layout invalidation schedule to commitProperties,
	//	measure, displayList, paint.
	//
	private void updateTree() {
		MemoryProfiler.CpuProfiler.BeginSample("UGUI_Manager.updateTree()");

		//swap invalidation list frames
		m_invalid_properties_next_frame			= 1 - m_invalid_properties_next_frame;
		m_invalid_properties_current_frame		= 1 - m_invalid_properties_current_frame;

		MemoryProfiler.CpuProfiler.BeginSample("m_invalidate_properties[ m_invalid_properties_next_frame ].Clear()");
		m_invalidate_properties[ m_invalid_properties_next_frame ].Clear();
		MemoryProfiler.CpuProfiler.EndSample();

		//
		//	firt - commit properties
		//
		commitProperties();

		//swap size invalidation list frames
		m_invalid_size_next_frame				= 1 - m_invalid_size_next_frame;
		m_invalid_size_current_frame			= 1 - m_invalid_size_current_frame;

		MemoryProfiler.CpuProfiler.BeginSample("m_invalidate_size[ m_invalid_size_next_frame ].Clear()");
		m_invalidate_size[ m_invalid_size_next_frame ].Clear();
		MemoryProfiler.CpuProfiler.EndSample();

		//
		//	second - measure size
		//
		measure();

		//swap display list invalidation frames
		m_invalid_display_next_frame			= 1 - m_invalid_display_next_frame;
		m_invalid_display_current_frame			= 1 - m_invalid_display_current_frame;
		MemoryProfiler.CpuProfiler.BeginSample("m_invalidate_display[ m_invalid_display_next_frame ].Clear();");
		m_invalidate_display[ m_invalid_display_next_frame ].Clear();
		MemoryProfiler.CpuProfiler.EndSample();

		//
		//	third - update display list
		//
		updateDisplayList();

		MemoryProfiler.CpuProfiler.EndSample();
	}

	//
	//	Input data processing phase.
	//	Commit all the receivers with invalidated properties flag.
	//
	private void commitProperties() {
		MemoryProfiler.CpuProfiler.BeginSample("UGUI_Manager.commitProperties()");

		m_during_commit = true;
		UGUI_Component invalidee = null;

		// Count is read again on every pass because invalidateProperties can append deeper
		// components to this same list while it is being walked.
		for( int i = 0; i < m_invalidate_properties[ m_invalid_properties_current_frame ].Count; ++i ) {
			invalidee = m_invalidate_properties[ m_invalid_properties_current_frame ].Values[ i ];

			//little miscalculation - it might be top_to_bottom!
			m_commit_level = invalidee.nest_level;

			// Initialization runs before commit, even for hidden components, so a component added
			// during commit is ready before it is measured.
			performInitialization( invalidee );

			invalidee.m_dirty_component_properties = false;
			MemoryProfiler.CpuProfiler.BeginSample("UGUI_Manager.commitProperties().component.commitProperties()");
			if( invalidee.isVisibleInHierarchy() ) {
				invalidee.commitProperties();
			}
			MemoryProfiler.CpuProfiler.EndSample();

			++m_performance_counters.commited;
		}
		m_during_commit = false;

		MemoryProfiler.CpuProfiler.EndSample();
	}

	//
	//	Measurement of components size phase.
	//	Measures all the window with invalidated size flag, using root-to-leaf invalidation order.
	//
	private void measure() {
		MemoryProfiler.CpuProfiler.BeginSample("UGUI_Manager.measure");
		m_during_measure = true;
		// Like commit, this loop rereads Count because invalidateSize can add shallower entries to
		// the current list during measure.
		for( int i = 0; i < m_invalidate_size[ m_invalid_size_current_frame ].Count; ++i ) {
			UGUI_Component invalidee = m_invalidate_size[ m_invalid_size_current_frame ].Values[ i ];

			//little miscalculation - it might be leaf-to-root!
			m_measure_level = invalidee.nest_level;

			if( invalidee.isVisibleInHierarchy() ) {
				float old_width								= invalidee.width;
				float old_height							= invalidee.height;

				invalidee.measureSizes(); // recalculacja size

				// Percentage-sized axes are skipped here because their size is set by the parent,
				// so they never start a resize chain of their own.
				if( ( invalidee.width_mode != UGUI_Component.ESizeMode.ePercentage && old_width != invalidee.getExplicitOrMeasuredWidth()
					|| ( invalidee.height_mode != UGUI_Component.ESizeMode.ePercentage && old_height != invalidee.getExplicitOrMeasuredHeight() ) ) ) {
					invalidee.invalidateDisplayList();

					if( invalidee.m_parent != null ) {
						MemoryProfiler.CpuProfiler.BeginSample("UGUI_Manager.measure.dispatch(Resize)");
						// The parent is invalidated before the resize event is sent, so any
						// invalidations the event handler raises run after the parent is queued.
						invalidee.m_parent.invalidateSize();
						invalidee.dispatchEvent( new UGUI_EventResize( invalidee, old_width, old_height ) );
						invalidee.m_parent.invalidateDisplayList();
						MemoryProfiler.CpuProfiler.EndSample();
					}
				}
			}
			invalidee.m_dirty_component_size			 = false;
			++m_performance_counters.measured;
		}
		m_during_measure = false;

		MemoryProfiler.CpuProfiler.EndSample();
	}

	//
	//	Phase 5: displayList - update components display if necessary.
	//	And also, this time, call the event handlers too.
	//
	private void updateDisplayList() {
		MemoryProfiler.CpuProfiler.BeginSample("UGUI_Manager.updateDisplayList()");
		for( int i = 0; i < m_invalidate_display[ m_invalid_display_current_frame ].Count; ++i ) {
			UGUI_Component invalidee = m_invalidate_display[ m_invalid_display_current_frame ].Values[ i ];
			if( invalidee.isVisibleInHierarchy() ) {
				//manages manual visual appearance layout
				invalidee.updateDisplayList( invalidee.width, invalidee.height );

				//updates chromes
				invalidee.layoutChrome();
			}
			invalidee.m_dirty_component_display_list = false;
			++m_performance_counters.displayed;
		}
		MemoryProfiler.CpuProfiler.EndSample();
	}

	//
	//	commit properties might have side effect of adding new components to the hierarchy,
	//	which have not been commited yet, thus requesting the component initialized
	//	this also must take place before the measurement, as props like display align are taken into account before measuring
	//
	private void performInitialization( UGUI_Component component ) {
		MemoryProfiler.CpuProfiler.BeginSample("UGUI_Manager.performInitialization()");
		if( component.m_initialized == false ) {
			component.initialize();
			// initializeCompleted is called from this outer frame rather than from inside
			// initialize, and only once the flag has actually flipped to true.
			if( component.m_initialized == true ) {  //	not inside initialize, to avoid stack overflow
				component.initializeCompleted();
			}
		}
		MemoryProfiler.CpuProfiler.EndSample();
	}

	//
	//	just a wrapper for an actual traversal paint of the tree.
	//	thus update display list is prevoius beofre paint, the second drawing cycle
	//	draws the components fresh display
	//
	private void paintTree() {
		MemoryProfiler.CpuProfiler.BeginSample("UGUI_Manager.paintTree()");
		m_performance_counters.painted = 0;

		Color bg = GUI.backgroundColor;
		Color c = GUI.contentColor;
		Color col = GUI.color;

		//buffer screen area
		Rect screen = new Rect( 0, 0, m_screen_width, m_screen_height );

		paintDisplayListRecursively( m_root, screen );

		// The GUI colours are restored after the tree paint, so other IMGUI drawing is not tinted
		// by the last component's colours.
		GUI.color = col;
		GUI.contentColor = c;
		GUI.backgroundColor = bg;

		MemoryProfiler.CpuProfiler.EndSample();
	}

	//
	//	Recursively paints data in unity GUI.
	//
	private static bool getRectsIntersection( Rect left, Rect right, out Rect result ) {
		result = new Rect();

		// Rectangles that only touch at an edge still count as intersecting and give a zero-size
		// result.
		if( left.xMin > right.xMax || right.xMin > left.xMax ) {
			return false;
		}
		if( left.yMin > right.yMax || right.yMin > left.yMax ) {
			return false;
		}

		//we're ok now
		result = new Rect();
		//x
		if( left.x < right.x ) {
			result.x = right.x;
		} else {
			result.x = left.x;
		}
		//width
		if( left.xMax > right.xMax ) {
			result.width = right.xMax - result.x;
		} else {
			result.width = left.xMax - result.x;
		}
		//y
		if( left.y < right.y ) {
			result.y = right.y;
		} else {
			result.y = left.y;
		}
		//height
		if( left.yMax > right.yMax ) {
			result.height = right.yMax - result.y;
		} else {
			result.height = left.yMax - result.y;
		}

		return true;
	}

	private void paintDisplayListRecursively( UGUI_Component component, Rect screen_clip_rectangle ) {
		//ignore invisible windows, and test alpha 0 - same effect
		if( !component.visible ) {
			return;
		}

		//lay this out
		component.layoutChrome();

		// The chrome is laid out before the alpha test, so a fully transparent component still
		// updates its chrome but paints nothing, including its children.
		if( component.color.a == 0 ) {
			return;
		}

		//this seems to be absolute screen position
		Vector2 t 			= component.transformWindowToDesktop( new Vector2( 0, 0 ) );	//always 0,0
		Rect component_rect = new Rect( t.x, t.y, component.rectangle.width, component.rectangle.height );

		Rect intersect_rectangle;
		bool rectangles_intersect = getRectsIntersection( screen_clip_rectangle, component_rect, out intersect_rectangle );
		if( !rectangles_intersect ) {
			return;
		}

		//position in parent's window
		Vector2 window			= -component.transformDesktopToWindow( new Vector2( intersect_rectangle.x, intersect_rectangle.y ) );

		// With clipping on, the children are clipped to this component's visible area and drawn
		// inside a GUI group, so coordinates become relative to the group.
		bool do_end_group = component.clip_children;
		if( do_end_group ) {
			//this rectangle starts in the same place and has dimensions of maximum clipping of subcomponents
			Rect g = new Rect( intersect_rectangle.x - screen_clip_rectangle.x, intersect_rectangle.y - screen_clip_rectangle.y, intersect_rectangle.width, intersect_rectangle.height );

			//this should be to compensate relocated group
			window = new Vector2( component_rect.x - intersect_rectangle.x, component_rect.y - intersect_rectangle.y );

			GUI.BeginGroup( g );
		} else {
			window = new Vector2( component_rect.x - screen_clip_rectangle.x, component_rect.y - screen_clip_rectangle.y );
		}

		//get inheritance of graphical properties from parent
		GUI.backgroundColor 	= component.background_color;
		GUI.contentColor		= component.content_color;
		GUI.color				= component.inherited_color;
		// The matrix is saved before rotating, so the rotation also applies to all children and is
		// restored after them.
		Matrix4x4 old_rotation	= GUI.matrix;
		if( component.zet_rotation != 0.0f ) {
			Rect rect = new Rect( window.x + component.padding_left, window.y + component.padding_top, component.m_active_rectangle.width, component.m_active_rectangle.height );
			GUIUtility.RotateAroundPivot( component.zet_rotation, component.getPivot( rect ) );
		}

		//ok paint this thing
		component.onPaint( window );
		++m_performance_counters.painted;

		//go deeper - with added level
		//		deep + 1
		for( UGUI_Component child = component.m_bottom_child; child != null; child = child.m_sibling_above ) {
			if( do_end_group ) {
				paintDisplayListRecursively( child, intersect_rectangle );
			} else {
				paintDisplayListRecursively( child, screen_clip_rectangle );
			}
		}

		//pop back the rotation!
		if( component.zet_rotation != 0.0f ) {
			GUI.matrix			= old_rotation;
		}

		// EndGroup must pair with the BeginGroup above, so both depend on the same saved flag
		// rather than reading clip_children again.
		if( do_end_group ) {
			GUI.EndGroup();
		}
	}
#endregion

#region performance counters
	public class PerformanceCounters {
		public int			total_windows = 0;
		public int			measured = 0;
		public int			commited = 0;
		public int			displayed = 0;
		public int 			painted = 0;
		public double		paint_time = 0;

		public void reset() {
			measured			= 0;
			commited			= 0;
			displayed			= 0;
			painted				= 0;
		}
	}

#endregion
}
