/*
 * Defines the event objects passed through the UI. The base carries the type, the originating
 * component, the component currently handling the event and a stop flag; subclasses add mouse,
 * value, resize, tooltip, frame, scroll and visibility data. UGUI_EventsManager starts propagation
 * at the instigator and walks up through parents until stop_propagation is set. Types that set the
 * flag in their constructors therefore reach only their instigator's handlers and global
 * listeners. The parameterless constructors let instances be created without arguments, as the
 * events pool does, and most of them also set the matching type.
 */
using UnityEngine;

namespace UGUI
{
	public class UGUI_Event
	{
		public enum EType
		{
			eRawMouseDown,
			eRawMouseUp,
			eMouseDown,
			eMouseUp,
			eClick,
			eDoubleClick,
			eHoover,
			eMouseWheel,

			eDragStart,
			eDragContinue,
			eDragEnd,
			eDrop,
			eMouseEnter,
			eMouseLeave,

			eValueFloat,
			eValueInt,
			eValueString,
			eValueBool,

			eResize,
			eChildrenExistanceChanged,

			eTooltipShow,
			eTooltipHide,
			eEnterFrame,
			eScrollEvent,

			eVisibility,
			eOnDestroy,

			eUnknown,
		};

		public EType type;
		/// <summary>
		/// Component the event started at; propagation begins here.
		/// </summary>
		public UGUI_Component instigator;
		/// <summary>
		/// Set to each component whose handleEvent is called as the event climbs the parent chain.
		/// </summary>
		public UGUI_Component current_instigator;
		/// <summary>
		/// Checked after each component's handler runs. Setting it inside a handler lets that
		/// handler finish but stops the climb to parents.
		/// </summary>
		public bool stop_propagation;

		public UGUI_Event() {}
		public UGUI_Event( EType type, UGUI_Component instigator )
		{
			this.type = type;
			this.instigator = instigator;
			this.current_instigator = instigator;
		}

		/// <summary>
		/// Clears both component references and the stop flag. Subclass payload fields are kept
		/// unless an override clears them, as the tooltip event does.
		/// </summary>
		public virtual void dispose()
		{
			instigator = null;
			current_instigator = null;
			stop_propagation = false;
		}
	}

	public class UGUI_EventMouse : UGUI_Event
	{
		public Vector2 mouse_position;
		public UGUI_EventMouse() {}
		public UGUI_EventMouse( EType type, UGUI_Component instigator, Vector2 mouse_position ) : base( type, instigator )
		{
			this.mouse_position = mouse_position;
		}
	}

	public class UGUI_EventMouseButton : UGUI_EventMouse
	{
		public int button;

		public UGUI_EventMouseButton() {}
		public UGUI_EventMouseButton( EType type, UGUI_Component instigator, Vector2 mouse_position, int button ) : base( type, instigator, mouse_position )
		{
			this.mouse_position = mouse_position;
			this.button = button;
		}
	}

	public class UGUI_EventMouseWheel : UGUI_EventMouse
	{
		public Vector2 wheel_delta;

		public UGUI_EventMouseWheel()
		{
			type = EType.eMouseWheel;
		}

		public UGUI_EventMouseWheel( UGUI_Component instigator, Vector2 wheel_delta, Vector2 mouse_position ) : base( EType.eMouseWheel, instigator, mouse_position )
		{
			this.wheel_delta = wheel_delta;
		}
	}

	public class UGUI_EventValueFloat : UGUI_Event
	{
		public float value;

		public UGUI_EventValueFloat()
		{
			type = EType.eValueFloat;
		}

		public UGUI_EventValueFloat( UGUI_Component instigator, float value ) : base( EType.eValueFloat, instigator )
		{
			this.value = value;
		}
	}

	public class UGUI_EventValueInt : UGUI_Event
	{
		public int value;

		public UGUI_EventValueInt()
		{
			type = EType.eValueInt;
		}

		public UGUI_EventValueInt( UGUI_Component instigator, int value ) : base( EType.eValueInt, instigator )
		{
			this.value = value;
		}
	}

	public class UGUI_EventValueString : UGUI_Event
	{
		public string value;

		public UGUI_EventValueString()
		{
			type = EType.eValueString;
		}

		public UGUI_EventValueString( UGUI_Component instigator, string value ) : base( EType.eValueString, instigator )
		{
			this.value = value;
		}
	}

	public class UGUI_EventValueBool : UGUI_Event
	{
		public bool value;

		public UGUI_EventValueBool()
		{
			type = EType.eValueBool;
		}

		public UGUI_EventValueBool( UGUI_Component instigator, bool value ) : base( EType.eValueBool, instigator )
		{
			this.value = value;
		}
	}

	public class UGUI_EventResize : UGUI_Event
	{
		public float previous_width;
		public float previous_height;

		public UGUI_EventResize()
		{
			type = EType.eResize;
			// Resize events do not travel to parents; only the resized component's handlers see
			// them.
			stop_propagation = true;
		}

		public UGUI_EventResize( UGUI_Component instigator, float previous_width, float previous_height ) : base( EType.eResize, instigator )
		{
			this.previous_width = previous_width;
			this.previous_height = previous_height;
			stop_propagation = true;
		}
	}

	public class UGUI_EventChildExistanceChanged : UGUI_Event
	{
		public bool m_child_added;

		public UGUI_EventChildExistanceChanged()
		{
			type = EType.eChildrenExistanceChanged;
			stop_propagation = true;
		}

		public UGUI_EventChildExistanceChanged( UGUI_Component instigator, bool child_added ) : base( EType.eChildrenExistanceChanged, instigator )
		{
			m_child_added = child_added;
			stop_propagation = true;
		}
	}

	public class UGUI_EventTooltip : UGUI_Event
	{
		public UGUI_ToolTip tooltip;
		
		public UGUI_EventTooltip() {}
		public UGUI_EventTooltip( EType type, UGUI_Component instigator, UGUI_ToolTip tooltip ) : base( type, instigator )
		{
			this.tooltip = tooltip;
		}
		public override void dispose()
		{
			base.dispose();
			tooltip = null;
		}
	}

	public class UGUI_EventEnterFrame : UGUI_Event
	{
		public float m_frame_delta;
		public float m_frame_time;

		public UGUI_EventEnterFrame()
		{
			type = EType.eEnterFrame;
			// Frame events stay on the component they are sent to. A listener registered on one
			// window can therefore treat the instigator as that window.
			stop_propagation = true;
		}

		public UGUI_EventEnterFrame( UGUI_Component instigator, float frame_delta, float frame_time ) : base( EType.eEnterFrame, instigator )
		{
			stop_propagation = true;
			m_frame_delta = frame_delta;
			m_frame_time = frame_time;
		}
	}

	public class UGUI_EventScroll : UGUI_Event
	{
		public enum EScrollDirection
		{
			eScrollUp,
			eScrollDown,
			eScrollLeft,
			eScrollRight
		};

		/// <summary>
		/// Defaults to down when the event is built without a direction.
		/// </summary>
		public EScrollDirection m_scroll_direction = EScrollDirection.eScrollDown;

		public UGUI_EventScroll()
		{
			type = EType.eScrollEvent;
			stop_propagation = true;
		}

		public UGUI_EventScroll( UGUI_Component instigator, EScrollDirection direction ) : base( EType.eScrollEvent, instigator )
		{
			stop_propagation = true;
			m_scroll_direction = direction;
		}
	}

	public class UGUI_EventVisibility : UGUI_Event
	{
		public bool m_visibility;

		public UGUI_EventVisibility( bool visibility )
		{
			type = EType.eVisibility;
			stop_propagation = true;
			m_visibility = visibility;
		}
	}
}
