/*
 * A debug text field pinned to the desktop's top-right corner that mirrors the player's
 * position-and-rotation string and lets it be edited, copied or pasted. Update polls three debug
 * buttons each frame. While visible, it writes the player's string into the field only when it
 * changed. Edits typed by the user flow back through TextChanged into the player.
 */
using UnityEngine.UI;
using UnityEngine;
using GameInput;

public class CameraLocationGUI : UGUI.UGUI_TextField, ITopUI
{
    // Singleton pattern.
    private static CameraLocationGUI m_singleton;
    /// <summary>
    /// Returns the most recently constructed instance; it stays null until the constructor has run.
    /// </summary>
    public static new CameraLocationGUI Get
    {
        get { return m_singleton; }
    }

    public CameraLocationGUI() : base()
    {
        width = 500.0f;
        height = 20.0f;
        visible = false;

        UGUI_Manager.layout_manager.getDesktop().addChild(this);
        UGUI_Manager.layout_manager.getDesktop().addRule(this, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI.UGUI_Component.EPositioning.eRight, h_param = 0 , v_rule = UGUI.UGUI_Component.EPositioning.eTop , v_param = 0});

        m_singleton = this;
    }

    private bool m_disableCameraChange;
    private string m_lastSetText;
    public void Update()
    {
        if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_TOGGLE_CAMERA_LOCATION))
        {
            visible = !visible;
        }

        if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_COPY_CAMERA_LOCATION))
        {
            Clipboard.Text = Player.Get.PositionRotation;
        }
        if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_PASTE_CAMERA_LOCATION))
        {
            Player.Get.PositionRotation = Clipboard.Text;
        }

        if (visible)
        {
            string val_camera = Player.Get.PositionRotation;
            // Comparing against the last written value avoids rewriting the field every frame.
            if (val_camera != m_lastSetText)
            {
                // The flag makes the TextChanged override ignore this programmatic write, so the
                // value is not pushed straight back into the player.
                m_disableCameraChange = true;
                text = val_camera;
                m_disableCameraChange = false;
                m_lastSetText = val_camera;
            }
        }
    }

    protected override void TextChanged()
    {
        if (!m_disableCameraChange)
        {
            Player.Get.PositionRotation = text;
        }
    }
}
