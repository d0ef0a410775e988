using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using UGUI.Animations;

namespace UGUI
{
	public class UGUI_Component : UGUI_IEventDispatcher, IComparable<UGUI_Component>
	{
		public UGUI_Manager m_layout_manager = null;
		public string m_name;
		// Window state names; a display element drawn in one state names it in m_state.
		public const string state_up = "up";
		public const string state_down = "down";
		public const string state_over = "over";
		public const string state_disabled = "disabled";
		private string m_window_state;
		protected bool m_dirty_window_state = false;
		protected int m_window_id = -1;
		public bool clip_children = false;
		
		protected Font m_font = null;
		protected bool m_dirty_font = false;
		private string m_font_name = string.Empty;
		private int m_font_size;
		private FontStyle m_font_style;
		
		protected Dictionary <int, UGUI_OnEvent> m_events_listeners;
		private int m_nest_level = 0;
		
		private bool m_always_on_top = false;
		private bool m_dirty_always_on_top = false;
		
		public bool generate_click = true;
		public bool generate_double_click = false;
		
		public bool accept_drag = false;
		public bool accept_drop = false;
		
		public static string default_font_name = "arial";
		public static System.Nullable<int> default_font_size = 12;

		public static int m_last_id = 0;
		
		public enum ESizeMode
		{
			eWrap,
			eExplicit,
			ePercentage
		};
		
		protected ESizeMode m_width_mode = ESizeMode.eExplicit;
		protected ESizeMode m_height_mode = ESizeMode.eExplicit;
		private bool m_visible = true;
		private bool m_enabled = true;
		private float m_explicit_width = 0;
		private float m_explicit_height = 0;
		private float m_percent_width = 0;
		private float m_percent_height = 0;
		private float m_max_width = 0;
		private float m_max_height = 0;
		private float m_min_width = 0;
		private float m_min_height = 0;
		
		/**
		 * lokalna pozicija+velicina komponente; 
		 * width height - velicina u okviru roditelja, ukljucujuci padding i sve
		 */
		private Rect m_rectangle = new Rect();
		
		/**
		 * @brief Pivot pozicija na komponenti. U maksimalno 2 dimenzije
		 * pivot_param_h/pivot_param_v je dodatna udaljenost od referentne pozicije u pivotu
		 */
		public enum EPositioning
		{
			eNone,
			eAbsolute,
			/*X*/	eLeft,				eRight,					
			/*Y*/ 	eTop,				eBottom,
			eCenter,
			ePercentLeft, ePercentRight, ePercentTop, ePercentBottom, ePercentCenter
		}
		
		public EPositioning pivot_rule_h = EPositioning.eAbsolute;
		public EPositioning pivot_rule_v = EPositioning.eAbsolute;
		
		public float zet_rotation = 0;
		
		public float pivot_param_h = 0;
		public float pivot_param_v = 0;
		
		/**
		 * \brief width-padding_left-padding_right height-padding_top-opadding_bottom
		 */
		public Rect m_active_rectangle = new Rect();

		private float m_padding_left;
		private float m_padding_right;
		private float m_padding_top;
		private float m_padding_bottom;
		
		public bool mouse_opaque = true; // da li prosledjujemo nizu dole
		
		/**
		 * @brief Da li je komponenta originalno kreirana.
		 * 
		 * Komponenta ne može biti izkreirana i validna po dimenzijama, validna po displaylistu i crtanju dok nije initialized.
		 */
		public bool m_initialized = false;
		/**
		 * @brief aud:  invalidate... postavlja dirty flag na true, registruje u manu ili window i poziva
		 */
		public bool m_dirty_component_size = false;
		public bool m_dirty_component_properties = false;
		public bool m_dirty_component_display_list = false;
		
		public List <UGUI_Component> m_children = new List<UGUI_Component>();
		
		/**
		 * \brief Measured_w|h contains how the width/height would be measured by updateDisplayList, at the beginning of the frame and EXCLUDING PADDING!
		 */
		public float m_measured_width = 0; 
		public float m_measured_height = 0; 
		public float m_measured_min_width = 0; 
		public float m_measured_min_height = 0; 

		
		public UGUI_Component m_parent = null;

		private bool m_report_mouse_over = false;
		private bool m_dirty_report_mouse_over = false;
		
		private bool m_dirty_tooltip = false;
		private bool m_show_tooltip = false;
		public bool permanent_tooltip = false;
		
		public delegate UGUI_ToolTip CreateTooltip (TooltipPositioning positioning);
		
		public CreateTooltip callback_on_create_tooltip;
		
		public string tooltip_text = string.Empty;
		
		public struct TooltipPositioning
		{
			public EPositioning rule_h  ;
			public float offset_h;
			
			public EPositioning rule_v;
			public float offset_v;	
		}
		
		public TooltipPositioning tooltip_positioning = new TooltipPositioning {rule_h = EPositioning.eCenter              , offset_h = 0, 
																				rule_v = EPositioning.eTop                 , offset_v = 0};
		
		private int m_zet_order = 0;
		private bool m_dirty_zet_order = false;
		public UGUI_Component m_sibling_below = null; 
		public UGUI_Component m_sibling_above = null;
		public UGUI_Component m_top_child = null;
		public UGUI_Component m_bottom_child = null;
		
		private UGUI_ComponentLayout m_component_layout = new UGUI_ComponentLayoutDefault();
		
		public static int m_num_paints = 0;
		public static Rect m_paint_rectangle = new Rect();
		
		public Color background_color = new Color (1, 1, 1, 1);

		public Color content_color = new Color (1, 1, 1, 1);
		public Color color = new Color (1, 1, 1, 1);
		/*! component-level tint */
		public Color inherited_color = new Color (1, 1, 1, 1);
		/*! Accumulated tint  */
		
		protected bool m_dirty_display_elements = false;
		
		/*! Components own display elements, or relay them from a delegate (e.g., an internal text engine component maintained by the component) */
		protected List <UGUI_DisplayElement> m_display_elements = new List<UGUI_DisplayElement>();

		public UGUI_Component()
		{  
			// Each instance takes the next id from the shared static counter, and the counter is
			// incremented before use, so the first id is 1. CompareTo orders components by this
			// id, which means by creation order.
			m_window_id = m_last_id = ++UGUI_Component.m_last_id;

			// The font setters mark the font dirty, but their invalidate calls do nothing here
			// because there is no parent yet. The font is only loaded at the first
			// commitProperties after the component is attached.
			if (!string.IsNullOrEmpty(default_font_name))
				font_name = default_font_name;
			if (default_font_size.HasValue)
				font_size = (int) default_font_size;
			
		}
		
		public int window_id {get {return m_window_id;} }
		public string window_state {get {return m_window_state; } 
			set{
				if (m_window_state != value)
				{
					m_window_state = value;
					m_dirty_window_state = true;
					invalidateProperties ();
				}
			}
		}
		
		public string font_name {
			get{return m_font_name;} 
			set
			{
				if (value != m_font_name)
				{
					m_font_name = value;
					m_dirty_font = true;
					this.invalidateProperties();
					this.invalidateSize();
				}
			}
		}
		
		public int font_size {
			get { return m_font_size; }
			set
			{
				if (value != m_font_size)
				{
					m_font_size = value;
					m_dirty_font = true;
					this.invalidateProperties();
					this.invalidateSize();
				} 
			}
		}
		
		public FontStyle font_style
		{
			get { return m_font_style; }
			set
			{
				if (m_font_style != value)
				{
					m_font_style = value;
					m_dirty_font = true;
					this.invalidateProperties();
					this.invalidateSize();
				}
			}
		}
		
		static string m_log_indent = string.Empty;
		
		public int CompareTo(UGUI_Component other)
		{
			if (window_id > other.window_id)
				return 1;
			else if (window_id < other.window_id)
				return -1;
			else
				return 0;
		}

		/**
		 * \brief Register event listener on component.
		 **/
		public void addEventListener(UGUI_Event.EType event_type, UGUI_OnEvent event_callback)
		{
			if (m_events_listeners == null)
				m_events_listeners = new Dictionary<int, UGUI_OnEvent>();

			UGUI_OnEvent cb;
			if (m_events_listeners.TryGetValue((int) event_type, out cb))
				m_events_listeners[(int) event_type] = cb + event_callback;
			else
				m_events_listeners.Add((int) event_type, event_callback);
		}

		public void removeEventListeners(UGUI_Event.EType event_type)
		{
			UGUI_OnEvent cb;
			if (m_events_listeners != null)
			if (m_events_listeners.TryGetValue((int) event_type, out cb))
				m_events_listeners.Remove((int) event_type);
		}

		/// <summary>
		/// Delegate subtraction removes the last matching registration only. When the last one
		/// goes, the entry stays with a null value, and canHandleEvent then reports false.
		/// </summary>
		public void removeEventListener(UGUI_Event.EType event_type, UGUI_OnEvent event_callback)
		{
			UGUI_OnEvent cb;
			if (m_events_listeners != null)
			if (m_events_listeners.TryGetValue((int) event_type, out cb))
				m_events_listeners[(int) event_type] = cb - event_callback;
		}

		/// <summary>
		/// Events are queued on the manager's event manager, not handled at once. Without a manager
		/// the event is dropped. An event already marked stop_propagation is queued only if this
		/// component has a listener for its type.
		/// </summary>
		public void dispatchEvent(UGUI_Event ugui_event)
		{
			if (m_layout_manager != null)
			{
				ugui_event.instigator = this;
				if (!ugui_event.stop_propagation || canHandleEvent(ugui_event.type))
					m_layout_manager.m_events_manager.addEvent(ugui_event);
			}
		}

		public virtual bool canHandleEvent(UGUI_Event.EType event_type)
		{
			if (m_events_listeners == null) return false;

			UGUI_OnEvent cb;
			if (!m_events_listeners.TryGetValue((int) event_type, out cb)) return false;

			return (null != cb);
		}

		/// <summary>
		/// A null delegate left behind by removeEventListener is invoked here without a check.
		/// </summary>
		public virtual void handleEvent(UGUI_Event ugui_event)
		{
			UGUI_OnEvent cb;
			if (m_events_listeners == null) return;
			if (!m_events_listeners.TryGetValue((int) ugui_event.type, out cb)) return;

			cb(ugui_event);
		}
		
		
		/// <summary>
		/// Deregisters from the hover manager when a registration is live or still pending (dirty
		/// flag set), because commitProperties may not have run yet.
		/// </summary>
		public virtual void onDestroy()
		{
			if (m_layout_manager != null)
			{
				if (m_dirty_report_mouse_over || this.report_mouse_over)
					m_layout_manager.m_hoover_manager.deregisterMouseOver(this);
			
				if (m_dirty_tooltip || this.show_tooltip)
					m_layout_manager.m_hoover_manager.deregisterTooltip(this);
			}

			this.rewindAnimatorsOnMouseDown = false;
		}
		
		/// <summary>
		/// Setting this also sets every descendant's level to its parent's level plus one.
		/// </summary>
		public int nest_level 
		{
			get {return m_nest_level;}
			set 
			{
				if (m_nest_level != value)
				{
					m_nest_level = value;
					foreach (UGUI_Component child in m_children)
						child.nest_level = m_nest_level + 1;
				}
			}
		}
		
		/// <summary>
		/// Becoming visible re-invalidates the whole subtree, because invalidations are not done
		/// while hidden. Either way the parent is re-laid out. The visibility event goes down only
		/// when all ancestors are visible, because otherwise nothing on screen changes.
		/// </summary>
		public virtual bool visible
		{
			get {return m_visible;}
			set {
				if (m_visible!=value) 
				{
					m_visible = value; 
					{
						if (m_visible)
						{
							invalidateProperties ();
							invalidateSize (); 
							invalidateDisplayList ();
							this.invalidateChildren ();
						}
						
						invalidateParentIfDependent();
						if (this.isParentVisible())
						{
							propagateVisibilityChange(this.visible);
						}
					} 
				}
			}
		}
		
		/**
		 * \brief Da li je ova i sve roditeljske komponente visible? 
		 * Komponeta može imati postavljen visible, ali da nije uopšte vidljiva. Zbog toga uvek treba pitati isVisibleInHierarchy 
		 * \sa visible
		 */
		public bool isVisibleInHierarchy()
		{
			if (!visible) return false;	
			return isParentVisible ();
		}
		
		public bool isParentVisible ()
		{
			if (m_parent == null) return true;
			return m_parent.isVisibleInHierarchy();
		}
		
		public bool enabled 
		{
			get {return m_enabled;}
			set 
			{
				if (m_enabled!=value) 
				{
					
					m_enabled = value; 
					{ 
						invalidateProperties ();
						invalidateSize ();
					} 
				}
			}
		}
		
		public bool isEnabledInHierarchy()
		{
			if (!enabled) return false;
			if (m_parent != null)
				return m_parent.isEnabledInHierarchy();
			return true;
		}
		
		public bool always_on_top {
			get { return m_always_on_top; }
			set {
				if (m_always_on_top != value)
				{
					m_always_on_top = value;
					m_dirty_always_on_top = true;
					this.invalidateProperties();
				}
			}
		}
		 
		public ESizeMode width_mode {
			get {return m_width_mode;} 
			set { 
				if (m_width_mode!=value)
				{
					m_width_mode=value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}
		
		public ESizeMode height_mode {
			get {return m_height_mode;} 
			set { 
				if (m_height_mode!=value)
				{
					m_height_mode=value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}
		
		/// <summary>
		/// The rectangle width is set right away, so the new size is seen before the next layout
		/// pass. The parent is invalidated too because its wrap or layout may depend on this width.
		/// Setting any width, even an equal one, switches the mode back to explicit.
		/// </summary>
		public float width {get {return m_rectangle.width;} 
			set {	if (m_explicit_width!=value || m_width_mode != ESizeMode.eExplicit) 
				{
					m_explicit_width=value;
					m_width_mode = ESizeMode.eExplicit;
					// kod visestrukog invaliadtea nakon izmene velicine 
					m_rectangle.width = m_explicit_width;
					invalidateSize();
					invalidateDisplayList();
					if (m_parent != null)
					{
						m_parent.invalidateSize();
						m_parent.invalidateDisplayList();
					}
				}
			} 
		}
		public float height {get {return m_rectangle.height;} 
			set {	if (m_explicit_height!=value || m_height_mode != ESizeMode.eExplicit) 
				{
					m_explicit_height=value;
					m_height_mode = ESizeMode.eExplicit;
					// kod visestrukog invaliadtea nakon izmene velicine 
					m_rectangle.height = m_explicit_height;
					this.invalidateSize();
					this.invalidateDisplayList();
					if (m_parent != null)
					{
						m_parent.invalidateSize();
						m_parent.invalidateDisplayList();
					}
				}
			} 
		}
		
		/**
		 * \brief move component at the certain percent of of explicit parent width, 
		 * can be greater than 0 and < 100.f works if parent has explicit width_mode
		 * @param value [0..100]
		 * */
		public float percent_width {get {return m_percent_width;} 
			// The value is clamped to [0, 100]. For example, -5 becomes 0 and 150 becomes 100. The
			// condition checks the raw value, so setting 150 again passes and clamps again.
			set {
				if (m_percent_width != value || m_width_mode != ESizeMode.ePercentage) {
				m_percent_width = Mathf.Min (Mathf.Max (0, value), 100);
				m_width_mode  = ESizeMode.ePercentage;
					{
						 
						this.invalidateSize();
						this.invalidateDisplayList();
						if (m_parent != null)
						{
							m_parent.invalidateSize();
							m_parent.invalidateDisplayList();
						}
					}
				}
			} 
		}
		/// vertical equivalent of percent_width
		public float percent_height {get {return m_percent_height;} 
			set {
				if (m_percent_height != value || m_height_mode != ESizeMode.ePercentage) {
					m_percent_height = Mathf.Min (Mathf.Max (0, value), 100);
					m_height_mode  = ESizeMode.ePercentage;
					{
						 
						this.invalidateSize();
						this.invalidateDisplayList();
						if (m_parent != null)
						{
							m_parent.invalidateSize();
							m_parent.invalidateDisplayList();
						}
					}
				}
			} 
		}
		
		public float max_width {get {return m_max_width;} 
			set {
				if (m_max_width != value) {
					m_max_width = value;
					invalidateSize();
					invalidateDisplayList();
				}
			} 
		}
		public float max_height {get {return m_max_height;} 
			set {
				if (m_max_height != value) {
					m_max_height = value;
					invalidateSize();
					invalidateDisplayList();
				}
			} 
		}
		public float min_width {get {return m_min_width;} 
			set {
				if (m_min_width != value) {
					m_min_width = value;
					invalidateSize();
					invalidateDisplayList();
				}
			} 
		}
		public float min_height {get {return m_min_height;} 
			set {
				if (m_min_height != value) {
					m_min_height = value;
					invalidateSize();
					invalidateDisplayList();
				}
			} 
		}
		public float x {get { return m_rectangle.x; } 
			set {
				if (m_rectangle.x != value) {
					m_rectangle.x = value;
					invalidateDisplayList();
				}
			} 
		}
		public float y {get { return m_rectangle.y; } 
			set {
				if (m_rectangle.y != value) {
					m_rectangle.y = value;
					invalidateDisplayList();
				}
			}  
		}
		public Rect rectangle { get { return m_rectangle; } }
		
		/**
		 * @brief Pivot point of given rectangle.
		 */
		public Vector2 getPivot (Rect rect)
		{
			Vector2 pivot = new Vector2 ();

			switch (pivot_rule_h) 
			{
				case EPositioning.eAbsolute:
				case EPositioning.eLeft:
					pivot.x = rect.x + pivot_param_h;
					break;
				case EPositioning.eRight:
					pivot.x = rect.xMax + pivot_param_h;
					break;
				case EPositioning.eCenter:
					pivot.x = rect.x + rect.width * 0.5f + pivot_param_h;
					break;
				case EPositioning.ePercentLeft:
					pivot.x = rect.x + rect.width * pivot_param_h * 0.01f;
					break;
				case EPositioning.ePercentRight:
					pivot.x = rect.xMax + rect.width * pivot_param_h * 0.01f;
					break;
				case EPositioning.ePercentCenter:
					pivot.x = rect.x + rect.width * (0.5f + pivot_param_h * 0.01f);
					break;
				case EPositioning.eNone:
					pivot.x = rect.x;
					break;
			}
			switch (pivot_rule_v) 
			{
				case EPositioning.eAbsolute:
				case EPositioning.eTop:
					pivot.y = rect.y + pivot_param_v;
					break;
				case UGUI_Component.EPositioning.eRight:
				case UGUI_Component.EPositioning.eBottom:
					pivot.y = rect.yMax + pivot_param_v;
					break;
				case UGUI_Component.EPositioning.eCenter:
					pivot.y = rect.y + rect.height * 0.5f + pivot_param_v;
					break;
				case UGUI_Component.EPositioning.ePercentLeft:
				case UGUI_Component.EPositioning.ePercentTop:
					pivot.y = rect.y + rect.height * pivot_param_v * 0.01f;
					break;
				case UGUI_Component.EPositioning.ePercentRight:
				case UGUI_Component.EPositioning.ePercentBottom:
					pivot.y = rect.yMax + rect.height * pivot_param_v * 0.01f;
					break;
				case UGUI_Component.EPositioning.ePercentCenter:
					pivot.y = rect.y + rect.height * (0.5f + pivot_param_v * 0.01f);
					break;
				case UGUI_Component.EPositioning.eNone:
					pivot.y = rect.y;
					break;
			}
			return pivot;
		}

		/*! 
		 * Convert coordinates of windows in parent to coordinates of windows in current window
		 **/
		public virtual Vector2 transformFromParent(Vector2 position_in_parent)
		{
			Vector2 local_position = position_in_parent;
			if (m_parent!=null)
				local_position = m_parent.childFromParent (local_position);
			local_position.x -= m_active_rectangle.x;
			local_position.y -= m_active_rectangle.y;
			
			return local_position;
		}
		
		/**
		 * Layouts height pivot for row / col
		 */ 
		public virtual Vector2 childToParent (Vector2 child_position)
		{
			return child_position;
		}
		/**
		 * Layouts height pivot for row / col
		 */ 
		public virtual Vector2 childFromParent (Vector2 child_position)
		{
			return child_position;
		}
		
		public virtual Vector2 transformToParent(Vector2 local_position)
		{
			Vector2 position_in_parent = local_position;
			position_in_parent.x += m_active_rectangle.x;
			position_in_parent.y += m_active_rectangle.y;
			if (m_parent !=null)
				position_in_parent = m_parent.childToParent (position_in_parent);
			return position_in_parent;
		}
		
		/// <summary>
		/// Each ancestor adds its own rectangle position and its parent's top-left padding. A
		/// component with no parent is taken to sit at the desktop origin offset by its own
		/// rectangle.
		/// </summary>
		public virtual Vector2 transformDesktopToWindow (Vector2 pos)
		{
			if (m_parent != null) // otherwise it is a stage window
			{
				pos = m_parent.transformDesktopToWindow (pos);
				pos.x -= m_parent.padding_left;
				pos.y -= m_parent.padding_top;			
			}
			pos.x-= rectangle.x;
			pos.y-= rectangle.y;
			
			return pos;
		}
		
		public virtual Vector2 transformWindowToDesktop (Vector2 pos)
		{
			pos.x += rectangle.x;
			pos.y += rectangle.y;
			if (m_parent != null) // otherwise it is a stage window
			{
				pos.x += m_parent.padding_left;
				pos.y += m_parent.padding_top;				
				pos = m_parent.transformWindowToDesktop (pos);
			}

			return pos;
		}
		
		public Rect transformWindowToDesktop(Rect rect)
		{
			Vector2 tl = transformWindowToDesktop (new Vector2 (rect.xMin, rect.yMin));
			Vector2 br = transformWindowToDesktop (new Vector2 (rect.xMax, rect.yMax));
			return new Rect(tl.x, tl.y, br.x-tl.x, br.y-tl.y);
		}

		/** 
		 * \brief is local position valid position within my local space: between 0,0 and width,height;
		 */
		public bool isLocalPositionInWindow(Vector2 local_pos)
		{
			if (local_pos.x >= 0 && local_pos.y >= 0 &&
				local_pos.x < rectangle.width && local_pos.y < rectangle.height)
					return true;
			return false;
		}
		
		/**
		 * \brief Test whether point is visible in the hierarchy. 
		 */
		public virtual bool testPointVisibility (Vector2 local_pos)
		{
			if (isLocalPositionInWindow (local_pos))
			{
				if (m_parent != null)
				{
					return m_parent.testPointVisibility (transformToParent (local_pos));
				}
				return true; // this must be a Stage window, which is naturally on the front
			}
			return false;
		}
		
		
		public float padding_left {
			get { return m_padding_left; } 
			set {
				if (m_padding_left != value) {
					m_padding_left = value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}
		
		public float padding_right {
			get { return m_padding_right; }
			set {
				if (m_padding_right != value) {
					m_padding_right = value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}
		
		public float padding_top {
			get { return m_padding_top; }
			set {
				if (m_padding_top != value) {
					m_padding_top = value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}
		
		public float padding_bottom {
			get { return m_padding_bottom;}
			set {
				if (m_padding_bottom != value) {
					m_padding_bottom = value;
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}
		/**
		 * \brief Override this method to perform any action neccessary before component is displayed. 
		 * Subclasses of the component should override this method to set their default values, create internal buttons, etc
		 * This function must call createChildren(). It is called only if m_initialized is false. Do not call it from createChildren() 
		 */ 
		public virtual void initialize()
		{
			if (m_layout_manager == null)
			{
				Log.Info ("component: "+m_name+" type "+this.GetType().Name+" has no layout_manager!\nProbably has been added to parent who is not in GUI hierarchy.", Log.ECategory.DEFAULT);
				return;
			}
			this.createChildren();
			this.invalidateProperties();
			this.invalidateSize();
			this.invalidateDisplayList();
			this.m_initialized = true;
		}
		
		public virtual void initializeCompleted() {}
		
		public virtual void createChildren() {}
		
		/**
		 * @brief aud:  invalidate... postavlja dirty flag na true, registruje u manu ili window i poziva
		 */
		public void invalidateSize()
		{
			if (!m_dirty_component_size)
			{
				if (m_parent != null || this.isRoot())
				{
					if (m_layout_manager != null)
					{
						m_dirty_component_size=true;
						m_layout_manager.invalidateSize(this);
					}
				}  
			}
		}

		/**
		 * @brief aud:  invalidate... postavlja dirty flag na true, registruje u manu ili window i poziva
		 */
		public void invalidateProperties()
		{
			if (!m_dirty_component_properties)
			{
				if (m_parent != null || this.isRoot())
				{
					if (m_layout_manager != null)
					{
						m_dirty_component_properties=true;
						m_layout_manager.invalidateProperties(this);
					}
				}
			}
		}
		
		public void invalidateDisplayList()
		{
			if (!m_dirty_component_display_list)
			{
				if (m_parent != null || this.isRoot())
				{
					if (m_layout_manager != null)
					{
						m_dirty_component_display_list=true;
						m_layout_manager.invalidateDisplayList(this);
					}
				}
			}
		}
		
		private void invalidateChildren()
		{
			foreach (UGUI_Component child in m_children)
			{
				child.invalidateProperties();
				child.invalidateSize();
				child.invalidateDisplayList();
				child.invalidateChildren();
			}
		}
		
        /**
		 * @brief aud: ako roditelj nema explicite width i height nije validan, mora da se izvrši re-layouting celog roditeljskog stabla 
		 */
		public void invalidateParentIfDependent ()
		{
			if (m_parent != null) {
				if (m_parent.width_mode == ESizeMode.eWrap || m_parent.height_mode == ESizeMode.eWrap) {
					m_parent.invalidateSize ();
					m_parent.invalidateParentIfDependent ();
				}
				m_parent.invalidateDisplayList ();
			}
		}
		
		/**
		 * @brief Visibility of component propagates only to visible children 
		 */
		public void propagateVisibilityChange(bool new_visibility)
		{
			// ovo je zbog provere ukljucljivanja da se ne zove za vec zakacene 
			VisibleChanged ();
			if (canHandleEvent(UGUI_Event.EType.eVisibility))
				dispatchEvent(new UGUI_EventVisibility(new_visibility));
			
			for (int i = 0; i < m_children.Count; i++)
			{
				UGUI_Component comp = m_children[i];
				if (comp.visible)
					comp.propagateVisibilityChange(new_visibility);
			}
		}
		
		protected virtual void VisibleChanged () 
		{}
		
		public virtual void commitProperties()
		{
            if (m_dirty_window_state)
            {
                m_dirty_window_state = false;
            }
			if (m_dirty_always_on_top)
			{
				m_dirty_always_on_top = false;
				m_dirty_zet_order = true;
			}
			// A change to always_on_top needs a re-placement in the sibling chain, so it is turned
			// into a z-order update that is handled in the same pass.
			if (m_dirty_zet_order)
			{
				m_dirty_zet_order = false;
				setTopChild();
			}
			
			if (m_dirty_report_mouse_over)
			{
				m_dirty_report_mouse_over = false; 
				// m_layout_manager is used without a null check. This relies on commitProperties
				// being called only by the manager that holds this component.
				if (this.report_mouse_over)
					m_layout_manager.m_hoover_manager.registerMouseOver (this);
				else
					m_layout_manager.m_hoover_manager.deregisterMouseOver (this);
			}
			
			// The tooltip is always deregistered first, so turning it on twice never registers it
			// twice.
			if (m_dirty_tooltip)
			{
				m_dirty_tooltip = false;
				m_layout_manager.m_hoover_manager.deregisterTooltip (this);
				
				if (this.show_tooltip)
					m_layout_manager.m_hoover_manager.registerTooltip (this);
			}

			// The dirty flag stays set while the font name is empty, so loading is retried at
			// every commit until a name is given.
			if (m_dirty_font) {
				if (!string.IsNullOrEmpty(m_font_name))
				{
					m_dirty_font = false;
					m_font = this.m_layout_manager.m_fonts_manager.get(m_font_name, m_font_size);
				}
			}

			if (this.m_dirty_display_elements)
			{
				this.m_dirty_display_elements = false;
			}
		}
		
		public float getExplicitOrMeasuredWidth()
		{
			if (m_width_mode == ESizeMode.eExplicit)
				return m_explicit_width;
			return m_measured_width;			
		}
		
		public float getExplicitOrMeasuredHeight()
		{
			if (m_height_mode == ESizeMode.eExplicit)
				return m_explicit_height;
			return m_measured_height;			
		}

		/**
		 * @brief Only component that can have wrap size will do something here
		 */
		public void measureSizes()
		{
			if (height_mode != ESizeMode.eExplicit || width_mode != ESizeMode.eExplicit)
			{
				m_measured_width = 0;
				m_measured_height = 0;
				this.measure();
			}
		}
		
		/// <summary>
		/// Wrap size is the largest child size plus padding, then clamped. Hidden children are
		/// skipped. For example, children 40 and 60 wide with padding 5 and 5 give 70. A percentage
		/// child under a wrap parent throws, because the two sizes would depend on each other.
		/// </summary>
		public virtual void measure()
		{
			if (width_mode == ESizeMode.eWrap)
			{
				float width = 0;
				foreach (UGUI_Component child in m_children)
				{
					if (!child.visible) continue;
					if (child.width_mode == ESizeMode.ePercentage)
						throw new Exception ("window "+this.GetType().Name+"("+m_name+") has wrap width but child "+child.GetType().Name+"("+child.m_name+") has percentage width.");
					float wc = child.getExplicitOrMeasuredWidth();
					if (width < wc)	width = wc;
				}
				m_measured_width = constraintWidth(width + padding_left + padding_right);
			}
			
			
			if (height_mode == ESizeMode.eWrap)
			{
				float height = 0;
				foreach (UGUI_Component child in m_children)
				{
					if (!child.visible) continue; 
					if (child.height_mode == ESizeMode.ePercentage)
						throw new Exception ("window "+this.GetType().Name+"("+m_name+") has wrap height but child "+child.GetType().Name+"("+child.m_name+") has percentage height.");
					float hc = child.getExplicitOrMeasuredHeight();
					if (height < hc) height = hc;
				}
				m_measured_height = constraintHeight(height + padding_top + padding_bottom);
			}
		}
		
		/**
		 * @brief Width constraint.
		 * This should respect minimum width which is set from the outside, and...?*/
		public float constraintWidth(float width)
		{
			if (0 < m_max_width)
				width = Mathf.Min (width, m_max_width);
			if (0 < m_min_width)
				width = Mathf.Max (width, m_min_width);
			
			return width;
		}
		
		public float constraintHeight(float height)
		{
			if (0 < m_max_height)
				height = Mathf.Min (height, m_max_height);
			if (0 < m_min_height)
				height = Mathf.Max (height, m_min_height);
			return height;
		}
		
		/**
		 * @brief Update the size of window active area. it is always the public rectangle - paddings. Never override this function.
		 */
		public virtual void layoutChrome()
		{
			m_active_rectangle.x = m_rectangle.x + padding_left;
			m_active_rectangle.y = m_rectangle.y + padding_top;
			m_active_rectangle.width = m_rectangle.width - (padding_left + padding_right);
			m_active_rectangle.height = m_rectangle.height - (padding_top + padding_bottom);

			if (m_parent != null) 
				inherited_color = (m_parent.inherited_color) * color;
			else
				inherited_color = color;
		}

		public UGUI_ComponentLayout component_layout 
		{
			get {return m_component_layout;}
			set {m_component_layout = value; invalidateDisplayList();}
		}

		/**
		 * @brief Container child layout. This function layout children component in the memory. It does not accommodate the cosmetics 'layoutChrome' which is called first
		 * 		  It does not draw children! Subclasses dependent on display lists should override instead: updateDisplayListChildren
		 */ 
		public virtual void updateDisplayList (float unscaled_width, float unscaled_height)
		{
			if (component_layout != null)
				component_layout.updateDisplayList (this, unscaled_width, unscaled_height);
		}
		
		/// <summary>
		/// Fires a resize event with the old size and invalidates only when the size really
		/// changes.
		/// </summary>
		public void setActualSize(float new_width, float new_height)
		{
			if (m_rectangle.width!=new_width || m_rectangle.height != new_height)
			{
				float old_width = m_rectangle.width;
				float old_height = m_rectangle.height;
				m_rectangle.width =new_width; 
				m_rectangle.height =new_height;
				dispatchEvent (new UGUI_EventResize(this, old_width, old_height));
				invalidateDisplayList(); // resize notification
			}
		}
		
		/// <summary>
		/// Moves without invalidating, unlike the x and y setters. This is meant for use during
		/// layout.
		/// </summary>
		public void move(float new_x, float new_y)
		{
			m_rectangle.x = new_x;
			m_rectangle.y = new_y;
		}


		

		/**
		 * aud: wr.isRoot();
		 * @brief Is this window a root of the native window structure. Root windows have no parents.
		 */
		public bool isRoot()
		{
		    return m_window_id == -100;
		}
		
		
		/**
		 * aud: wr.getRootWindow()
		 * @brief returns the root window containing this.
		 * @return root window or null
		 */
		public UGUI_Component getRoot()
		{
			UGUI_Component wr = this;
			while (wr.m_parent != null)
				wr = wr.m_parent;

			return wr;
		}
		
		public bool isChildOf (UGUI_Component na_parent)
		{
			if (this == na_parent) return true;
			if (this.m_parent != null)
				return m_parent.isChildOf(na_parent);
			return false;
		}
		
		/**
		 * aud: w->addChild(ch);
		 * @brief Adds child to the end of children list. Child visibility is checked through getVisible()
		 * @param child is added to the list of windows, assigned with prepared id and automatically registered at the top manager if the parent is registered
		 * setLayoutManager - wrapper for addChild
		 * @remark Remember: child has to be added to parent window in order to be displayed.
		 */
		public virtual void addChild(UGUI_Component child)
		{
			addChildAt (child, m_children.Count);
		}
		
		/**
		 * @brief Add child at specified position in the local children list. Parent must be != null
		 * @remark Position is not affected by z-order, which is independent from list position. Only visible children are taken into the account.
		 */
		private void addChildAt(UGUI_Component child, int position)
		{
			if (child.m_parent != null)
				child.m_parent.detachChild(child);

			child.m_layout_manager = m_layout_manager;
			child.m_parent = this;
			child.nest_level = nest_level+1;

			if (position >= m_children.Count)
				m_children.Add(child);
			else
				m_children.Insert(position, child);
			addChildToZetOrder (child);
			// A new child always lands on the visual front among siblings of its zet_order class.
			child.setTopChild(); // always new child is on the visual front and will fire 

			// finally initialize newly added object
			if (!child.m_initialized)
			{
				child.initialize();
				child.initializeCompleted();
			}

			this.invalidateProperties(); // trebalo bi da je ovo dovoljno da se izgenerise re-order, z-order itd.
			this.invalidateSize();
			this.invalidateDisplayList();
			// dispatch events
			dispatchEvent (new UGUI_EventChildExistanceChanged (this, true));
		}
		
		/**
		 * @brief Child index in the local list of children. Child's parent visibility is not checked.
		 * @remark child index affects the order the child gets x/mouseouts and keyboard focus focus_out, focus_in 
		 */ 
		public int findChildIndex(UGUI_Component child)
		{
			for (int i = 0; i < m_children.Count; i++)
			if (m_children[i] == child)
				return i;
			return -1;
		}
		
		public int numChildren()
		{
			return m_children.Count;
		}
		
		/*! Remove client from children list */
		public void detachChild(UGUI_Component child)
		{
			if (this == child.m_parent)
			{
				if (m_layout_manager!=null) 
					this.m_layout_manager.removeFromInvalidations(child);
				this.onDetachChild (child);
				child.removeFromZetOrder();
				this.m_children.Remove(child);
				child.m_parent = null;
				invalidateSize ();
				invalidateDisplayList ();
				dispatchEvent (new UGUI_EventChildExistanceChanged (this, false));
			}
		}
		
		public virtual void onDetachChild (UGUI_Component child)
		{
			if (component_layout != null)
				this.component_layout.onDetachChild (this, child);
		}
		
		/**
		 * @brief aud: removeAllChildren();
		 * @brief Remove client from children list, called directly by the user OR internally by registration
		 */
		public void clearChildren()
		{
			while (0 < m_children.Count)
			{
				UGUI_Component child = m_children[0];
				this.detachChild(child);
				if (m_layout_manager!=null)
					m_layout_manager.removeWindow(child);
				else
				{
					Log.Info("clearChildren without m_layout_manager: "+m_name, Log.ECategory.DEFAULT);
				}
			}

			invalidateSize();
			invalidateDisplayList();
		}

		/**
		 *	@brief Find a descendant within this hierarchy with the specified name
		 */
		public UGUI_Component findDescendantByName(string name)
		{
			if (m_name == name)
				return this;
			foreach (UGUI_Component child in m_children)
			{
				UGUI_Component fdr = child.findDescendantByName(name);
				if (fdr != null)
					return fdr;
			}
			return null;
		}
		
		/// <summary>
		/// Returns false when the rectangles are apart. Rectangles that only share an edge still
		/// count as intersecting and give a zero-size result. For example, (0,0,10,10) and
		/// (5,5,10,10) give (5,5,5,5).
		/// </summary>
		public static bool getRectsIntersection(Rect left, Rect right, out Rect result)
		{ 
			result = new Rect();
			if (left.xMin > right.xMax || right.xMin > left.xMax)
				return false;
			
			if (left.yMin > right.yMax || right.yMin > left.yMax)
				return false;

			result = new Rect();
			if (left.x < right.x)
				result.x = right.x;
			else
				result.x = left.x;
			if (left.xMax > right.xMax) 
				result.width = right.xMax - result.x;
			else
				result.width = left.xMax - result.x;
			
			if (left.y < right.y)
				result.y = right.y;
			else
				result.y = left.y;
			if (left.yMax > right.yMax)
				result.height = right.yMax - result.y;
			else
				result.height = left.yMax - result.y;

			return true;
		}
		
		public virtual void onPaint (Vector2 offset)
		{
			this.paintDisplayElements(offset);
		}
		
		public bool report_mouse_over
		{
			get { return m_report_mouse_over; }
			set {
				if (m_report_mouse_over != value) {
					m_report_mouse_over = value;
					m_dirty_report_mouse_over = true;
					this.invalidateProperties();
				}
			}
		}

		// hint from the outside
		public bool show_tooltip {
			get { return m_show_tooltip; }
			set {
				if (m_show_tooltip != value) {
					m_show_tooltip = value;
					m_dirty_tooltip = true;
					this.invalidateProperties();
				}
			}
		}

		/// <summary>
		/// The static indent is shared by all components. Each call adds a tab and removes it
		/// before returning.
		/// </summary>
		public override string ToString ()
		{
			m_log_indent += "\t";
			StringBuilder retval = new StringBuilder ();
			retval.Append (m_log_indent + " "+this.GetType().Name+", name: "+m_name+", nest: "+m_nest_level+",id: "+window_id
				+", vis: "+visible
				+", visH: "+isVisibleInHierarchy()
				+", r: "+rectangle
				+", children: "+m_children.Count +",\n width_mode: "+System.Enum.GetName (typeof (ESizeMode), width_mode)+ " percent_width = "+percent_width	+", height_mode: "+System.Enum.GetName (typeof (ESizeMode), height_mode)+" percent_height = "+percent_height+ ", measured_width = " + m_measured_width + ", measured_height = "+m_measured_height + ", explicit_width: "+m_explicit_width+", explicit_height: "+m_explicit_height+",\ndirty size: "+ this.m_dirty_component_size+ ", dirty properties: "+m_dirty_component_properties+ ", dirty displist: "+m_dirty_component_display_list+"\n"
				);
			m_log_indent = m_log_indent.Remove (m_log_indent.Length - 1);
			return retval.ToString();
		}
		
		public UGUI_Component getTopWindow ()
		{
			UGUI_Component current_root = this.getRoot ();
			while (current_root.m_top_child != null)
				current_root = current_root.m_top_child;
			return current_root;
		}
		
		public void setTopWindow (bool affect_parent)
		{
			if (m_parent != null)
			{
				this.setTopChild();
				
				if (affect_parent)
					m_parent.setTopWindow (affect_parent);
			}
		}
		
		/**
		 * \brief Update z-ordering lists
		 */
		private void addChildToZetOrder (UGUI_Component child)
		{
			child.m_sibling_above = m_bottom_child;
			if (m_bottom_child != null)
				m_bottom_child.m_sibling_below = child;
			child.m_sibling_below = null;
			m_bottom_child = child;
			if (m_top_child == null)
				m_top_child = child;
		}
		
		/// <summary>
		/// Moves this component into its parent's sibling chain. Walking starts from
		/// m_parent.m_top_child and steps down through m_sibling_below. It passes every sibling
		/// whose zet_order is higher than this one, then every always_on_top sibling with an equal
		/// or higher zet_order. This component ends up above the first sibling that is neither, so
		/// among equal zet_order values it goes on top of the non-pinned ones and under the pinned
		/// ones. Returns at once when there is no parent.
		/// </summary>
		private void setTopChild ()
		{
			if (m_parent == null)
				return;
			
			// Unlink first so the walk below never visits this component and the parent's
			// top/bottom pointers are already correct if this was an end of the chain.
			this.removeFromZetOrder();
			
			UGUI_Component newSiblingBelow = m_parent.m_top_child;
			UGUI_Component newSiblingAbove = null;
			
			if (m_parent.m_top_child != null)
			{
				// move up until above is sufficent
				while (newSiblingBelow != null 
				       && newSiblingBelow.zet_order > this.zet_order)
				{
					newSiblingAbove = newSiblingBelow;
					newSiblingBelow = newSiblingAbove.m_sibling_below;
				}
				
				// move up to undesired zets
				while (newSiblingBelow != null 
				       && newSiblingBelow.zet_order >= this.zet_order
				       && newSiblingBelow.always_on_top
				       )
				{
					newSiblingAbove = newSiblingBelow;
					newSiblingBelow = newSiblingAbove.m_sibling_below;
				}
				
				// update z-order in siblings behind
				if (newSiblingAbove != null)
				{
					newSiblingAbove.m_sibling_below = this;
				}
				// update z-order in siblings below
				if (newSiblingBelow != null)
				{
					newSiblingBelow.m_sibling_above = this;
				}
			}

			// update my sibling links
			m_sibling_below = newSiblingBelow;
			m_sibling_above = newSiblingAbove;
			
			// also update parent top/bottom
			if (m_sibling_below == null)
			{
				m_parent.m_bottom_child = this;
			}
			if (m_sibling_above == null)
			{
				m_parent.m_top_child = this;
			}
		}
		
		public int zet_order
		{
			get { return m_zet_order; }
			set {
				if (m_zet_order != value) {
					m_zet_order = value;
					m_dirty_zet_order = true;
					invalidateProperties();
				}
			}
		}
		
		/**
			\brief removes the window from the z-order 
		 */
		private void removeFromZetOrder ()
		{
			if (m_sibling_below != null)
				m_sibling_below.m_sibling_above = m_sibling_above;
			else if (m_parent != null)
				m_parent.m_bottom_child = m_sibling_above;
			if (m_sibling_above != null)
				m_sibling_above.m_sibling_below = m_sibling_below;
			else if (m_parent != null)
				m_parent.m_top_child = m_sibling_below;
			
			m_sibling_below = null;
			m_sibling_above = null;
		}

		public void clearDisplayElements()
		{
			m_display_elements.Clear();
			if (!this.m_dirty_display_elements)
			{
				this.m_dirty_display_elements = true;
				invalidateProperties();
			}
		}


		/// <summary>
		/// With doNotAddDuplicate false the same element may be added several times and will paint
		/// each time. Only the first change per commit calls invalidateProperties.
		/// </summary>
		public void addDisplayElement(UGUI_DisplayElement element, bool doNotAddDuplicate = false)
		{
			if (!doNotAddDuplicate || !m_display_elements.Contains(element))
			{
				m_display_elements.Add(element);
				if (!this.m_dirty_display_elements)
				{
					this.m_dirty_display_elements = true;
					invalidateProperties();
				}
			}
		}

		public void addDisplayElementBack(UGUI_DisplayElement element, bool doNotAddDuplicate = false)
		{
			if (!doNotAddDuplicate || !m_display_elements.Contains(element))
			{
				m_display_elements.Insert(0, element);
				if (!this.m_dirty_display_elements)
				{
					this.m_dirty_display_elements = true;
					invalidateProperties();
				}
			}
		}

		public bool removeDisplayElement(UGUI_DisplayElement element)
		{
			bool retval = m_display_elements.Remove(element);
			if (!this.m_dirty_display_elements)
			{
				this.m_dirty_display_elements = true;
				invalidateProperties();
			}
			return retval;
		}

		public bool hasDisplayElements()
		{
			return 0 < m_display_elements.Count;
		}

		protected UGUI_DisplayElement findDecorationWithState(string state)
		{
			for (int i = 0; i < m_display_elements.Count; ++i)
			if (m_display_elements[i].m_state == state) return m_display_elements[i];
			
			return null;
		}

		/**
		 * @brief Paints all display elements into component
		 * @param offset: top left of component's local space
		 */
		protected void paintDisplayElements(Vector2 offset)
		{
			if (m_display_elements.Count == 0) return;

			Color old_color = GUI.color;
			GUI.color = background_color * inherited_color;


			Rect area = new Rect(offset.x, offset.y, rectangle.width, rectangle.height);
			bool isEnabled = this.isEnabledInHierarchy();
			bool isDown = (m_window_state == "down");
			foreach (UGUI_DisplayElement element in m_display_elements)
			{
				if (!element.m_visible) continue;
				if (string.IsNullOrEmpty(element.m_state))
					element.paint(area, isDown);
				else 
				{
					if (isEnabled)
					{
						if (element.m_state == this.window_state)
							element.paint(area, isDown);
					}
					else if ("disabled" == element.m_state)
						element.paint(area, isDown);
				}
			}

			GUI.color = old_color;
		}
		
		public virtual bool needHandCursor ()
		{
			return true;
		}
		
		/// <summary>
		/// The per-component callback comes first, then the manager's default callback, and finally
		/// a hidden, mouse-transparent tooltip with zet_order 100.
		/// </summary>
		public virtual UGUI_ToolTip BuildTooltipComponent (TooltipPositioning positioning)
		{
			if (callback_on_create_tooltip != null) 
			{
				return callback_on_create_tooltip (positioning);
			}

			if (m_layout_manager.m_hoover_manager.m_callbackOnCreateDefaultTooltip != null)
			{
				return m_layout_manager.m_hoover_manager.m_callbackOnCreateDefaultTooltip(positioning);
			}
		
			
			UGUI_ToolTip retval = new UGUI_ToolTip();
			retval.text_to_show = string.Empty;
			
			retval.visible = false;
			retval.mouse_opaque = false;
			retval.zet_order = 100;
			retval.tooltip_owner_positioning = positioning;
			
			return retval;
		}

		public void removeAnimatorsFor(string property)
		{
			UGUI.Animations.UGUI_AnimatorsController ac;
			if (m_animators.TryGetValue(property, out ac))
				ac.clearAnimators();
		}

		/**
		 * Purge all animators
		 */
		public void removeAllAnimators()
		{
			m_animators.Clear();
		}

		public void rewindAllAnimators()
		{
			foreach (UGUI.Animations.UGUI_AnimatorsController a in m_animators.Values)
			{
				a.rewindAll();
			}
		}

		/**
		 * Enqueue generic animator
		 */
		public void enqueuePropertyAnimator(string property, UGUI.Animations.UGUI_Animator animator, bool clearRest = false)
		{

			string _property = property;
			UGUI.Animations.UGUI_AnimatorsController acontroller;
			if (!m_animators.TryGetValue(_property, out acontroller))
			{
				acontroller = new UGUI.Animations.UGUI_PropertyAnimatorsController(this, property);
				m_animators.Add(_property, acontroller);
			}
			else if (clearRest)
			{
				acontroller.clearAnimators();
			}
			
			acontroller.addAnimator(animator);
			animatorsActive = true;
		}
		
		/**
		 * Refresh animators are active
		 */
		private void onRefreshAnimators (UGUI_Event ev)
		{
			UGUI_EventEnterFrame ev_ef = ev as UGUI_EventEnterFrame;
			
			int activeCount = 0;
			foreach (UGUI.Animations.UGUI_AnimatorsController a in m_animators.Values)
			{
				if (a.isActive())
				{
					a.update(ev_ef.m_frame_time);
					activeCount++;
				}
			}
			
			if (activeCount == 0)
				animatorsActive = false;
		}
		
		/// <summary>
		/// Subscribes and unsubscribes the enter-frame handler only when the state changes, so it
		/// is never added twice. Removal works with a fresh delegate because delegates to the same
		/// method on the same instance compare as equal.
		/// </summary>
		protected bool animatorsActive 
		{
			get { return m_animators_active; }
			set {
				if (m_animators_active != value)
				{
					if (value) // turning on
					{
						addEventListener(UGUI_Event.EType.eEnterFrame, new UGUI_OnEvent(onRefreshAnimators));
					}
					else // turing off
					{
						removeEventListener(UGUI_Event.EType.eEnterFrame, new UGUI_OnEvent(onRefreshAnimators));
					}
					m_animators_active = value;
				}
			}
		}

		/// <summary>
		/// The listener is added to a shared static dispatcher and removed only if that dispatcher
		/// still exists. onDestroy sets this to false so that a destroyed component is not kept as
		/// a listener.
		/// </summary>
		public bool rewindAnimatorsOnMouseDown 
		{
			get { return m_rewindAnimatorsOnMouseDown; }
			set {
				if (m_rewindAnimatorsOnMouseDown != value)
				{
					m_rewindAnimatorsOnMouseDown = value;
					if (m_rewindAnimatorsOnMouseDown)
					{
						BasicTypes.MouseInputDispatcher.dispatcher.addListener(rewindOnMouseDown, 0);
					}
					else if (BasicTypes.MouseInputDispatcher.dispatcherCreated)
					{
						BasicTypes.MouseInputDispatcher.dispatcher.removeListener(rewindOnMouseDown, 0);
					}
				}
			}
		}

		private bool rewindOnMouseDown(BasicTypes.MouseInputDispatcher.MouseEvent mouseEv)
		{
			this.rewindAllAnimators();
			return true;
		}

		/**
		 * \brief Animator and animator groups related with specific property. The rule is: same property never animated at the same time 
		 * via the dictionary from property name
		 */
	    protected Dictionary <string, Animations.UGUI_AnimatorsController> m_animators = new Dictionary<string, UGUI.Animations.UGUI_AnimatorsController>();
		protected bool m_animators_active = false;
		private bool m_rewindAnimatorsOnMouseDown = false;
	}

	
}
