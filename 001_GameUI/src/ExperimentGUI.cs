/*
 * Creates one wrapped, rich-text label with a drop shadow when the scene starts, attaches it to
 * the UGUI desktop and centres it there with a relative-layout rule. It then logs the label's
 * height on every frame.
 */
using UnityEngine;
using UGUI;

public class ExperimentGUI : MonoBehaviour
{
    UGUI_Label m_label;

    // Use this for initialization
    private void Start()
    {
        // The width is fixed at 100 and the height wraps to the text with max_lines set to 2. Four
        // lines of text therefore have to be limited, and clip_text_replacement supplies the
        // string used for that.
        m_label = new UGUI_Label
        {
            font_name = "bebasneue",
            font_size = 18,
            text = "1. Very long meaningless\n<color=#00ff00>2. text!</color>\n3. another loooooong line\n4. short line",
            width = 100,
            height_mode = UGUI_Component.ESizeMode.eWrap,
            max_lines = 2,
            rich_text = true,
            show_text_shadow = true,
            shadow_offset = new Vector2(0.0f, 2.0f),
            clip_text_replacement = "...",
            text_horizontal_alignment = UGUI_Component.EPositioning.eLeft
        };

        UGUI_Manager.instance.getDesktop().addChild(m_label);

        // The label is added to the desktop before this rule is registered for it. Both centre
        // rules use a zero offset.
        UGUI_Manager.instance.getDesktop().addRule(m_label,
                                                   new UGUI_RelativeLayout.RuleDescription
                                                   {
                                                       h_rule = UGUI_Component.EPositioning.eCenter,
                                                       h_param = 0,
                                                       v_rule = UGUI_Component.EPositioning.eCenter,
                                                       v_param = 0
                                                   });
    }

    // Update is called once per frame
    private void Update()
    {
        // Logs the height that wrapping produced, on every frame.
        UnityEngine.Debug.Log("h:" + m_label.height);
    }
}
