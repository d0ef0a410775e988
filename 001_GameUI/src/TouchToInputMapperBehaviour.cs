/*
 * Turns a single-finger drag into camera look input by feeding scaled touch deltas into the input
 * manager as fake mouse X and Y axis values. Only one finger is tracked at a time, and a touch
 * that begins over a UI element is ignored. The static speed and input manager must be set through
 * initializeSettings before any touch arrives.
 */
using UnityEngine;
using Model;
using GameInput;

public class TouchToInputMapperBehaviour : MonoBehaviour
{
    /// <summary>
    /// -1 means no finger is currently steering the camera.
    /// </summary>
    private int m_currentTouchFingerId = -1;
    private Vector2 m_touchAxes = Vector2.zero;
    public static float cameraSwipeSpeed;
    public static InputManager touchInputManager;
    private Vector2 m_lastTouchPosition = new Vector2(0, 0);
    
    public static void initializeSettings(InputManager touchInputManager)
    {
        // The swipe speed comes from model settings and falls back to 18 when the setting is
        // missing.
        cameraSwipeSpeed = ModelSettings.get.getFloat("cameraSwipeSpeed", 18);
        TouchToInputMapperBehaviour.touchInputManager = touchInputManager;
    }
    
    void Update()
    {
        foreach (Touch t in Input.touches)
        {
            switch (t.phase)
            {
                case TouchPhase.Began:
                    // The move runs straight after the start, so a new touch first sends a zero
                    // delta, because the last position was just set to the touch position.
                    TryTouchStart(t);
                    TryTouchMove(t);
                    break;
                case TouchPhase.Moved:
                case TouchPhase.Stationary:
                    TryTouchMove(t);
                    break;
                case TouchPhase.Canceled:
                case TouchPhase.Ended:
                    TryTouchEnd(t);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// True when the pointer with this id is not over any EventSystem object.
    /// </summary>
    private bool noControlsAtPosition(int pointerId)
    {
        return !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(pointerId);
    }
    
    private void TryTouchStart(Touch touch)
    {
        // A second finger is ignored while one is already tracked, and so is any touch that starts
        // over UI.
        if (m_currentTouchFingerId == -1 && noControlsAtPosition(touch.fingerId))
        {
            m_currentTouchFingerId = touch.fingerId;
            m_lastTouchPosition = touch.position;
        }
    }
    
    private void TryTouchMove(Touch touch)
    {
        if (touch.fingerId == m_currentTouchFingerId)
        {
            Vector2 moveDelta = touch.position - m_lastTouchPosition;
            m_lastTouchPosition = touch.position;
            // The pixel delta is scaled by speed per screen dpi; for example, a 10 px move with
            // speed 18 at 160 dpi gives 10 × 18 / 160 = 1.125.
            m_touchAxes = moveDelta * (cameraSwipeSpeed / GuiUtils.dpi);
            
            touchInputManager.fakeAxisValue(Inputs.Axises.MOUSE_X, m_touchAxes.x);
            touchInputManager.fakeAxisValue(Inputs.Axises.MOUSE_Y, m_touchAxes.y);
        }
    }
    
    /// <summary>
    /// Ending or cancelling the tracked finger frees the slot for the next touch; other fingers are
    /// ignored.
    /// </summary>
    private void TryTouchEnd(Touch touch)
    {
        if (touch.fingerId == m_currentTouchFingerId)
        {
            m_currentTouchFingerId = -1;
        }
    }
}
