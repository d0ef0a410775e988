/*
 * Shows quest tasks in two columns: one label per task description on the left and, when task
 * states are on, a success or failure icon per task on the right. Both public setters only store
 * the value, raise a dirty flag and call invalidateProperties. The rebuild happens later in
 * commitProperties, which clears both columns and recreates every row from the stored list. A
 * change to showTaskStates is turned into a task refresh, because label colours and icons are only
 * chosen while rows are built.
 */
using System.Collections.Generic;
using InvasiveNotifications;

namespace GameUI {
public class UGUI_DisplayQHTasks : UGUI.UGUI_HBox {

    private const float ONE_TASK_HEIGHT = 28;
    private const float ONE_TASK_MIN_WIDTH = 220;
    private const float GAP_BETWEEN_TASKS = 2;

    private bool m_showTaskStates = true;
    /// <summary>
    /// This list belongs to the component: the setter copies the caller's items into it and never
    /// keeps the caller's list object.
    /// </summary>
    private List<QuestTaskDescription> m_tasks = new List<QuestTaskDescription>();

    private bool m_dirtyShowTaskStates;
    private bool m_dirtyTasks;

    private UGUI.UGUI_VBox m_vboxNames;
    private UGUI.UGUI_VBox m_vboxIcons;

    public UGUI_DisplayQHTasks() {
        this.padding_top = 5;
        this.padding_bottom = 5;
    }

    public bool showTaskStates {
        get { return m_showTaskStates; }
        set {
            if (m_showTaskStates != value) {
                m_showTaskStates = value;
                m_dirtyShowTaskStates = true;
                invalidateProperties();
            }
        }
    }

    public List<QuestTaskDescription> tasks {
        get { return m_tasks; }
        set {
            // The copy is skipped when the caller passes back this same list, because Clear would
            // empty it before AddRange read from it and leave zero tasks. The dirty flag is set
            // either way, so editing the list from the getter and assigning it back forces a
            // rebuild. value must not be null, since AddRange reads it.
            if (!ReferenceEquals(value, this.m_tasks)) {
                this.m_tasks.Clear();
                this.m_tasks.AddRange(value);
            }
            m_dirtyTasks = true;
            invalidateProperties();
        }
    }

    public override void createChildren() {
        base.createChildren();
        width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        // This gap of 10 separates the name column from the icon column.
        gaps = 10;

        // The minimum width of 220 keeps the name column from shrinking to fit short descriptions.
        m_vboxNames = new UGUI.UGUI_VBox() {
            min_width = ONE_TASK_MIN_WIDTH,
            width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
            height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
            auto_layout = UGUI.UGUI_Component.EPositioning.eLeft,
            gaps = GAP_BETWEEN_TASKS
        };
        addChild(m_vboxNames);
        // This column uses the same GAP_BETWEEN_TASKS as the name column, and icons use the
        // labels' ONE_TASK_HEIGHT of 28, so each icon stays level with its own label row.
        m_vboxIcons = new UGUI.UGUI_VBox() {
            width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
            height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
            gaps = GAP_BETWEEN_TASKS
        };
        addChild(m_vboxIcons);
    }

    public override void commitProperties() {
        base.commitProperties();

        if (m_dirtyShowTaskStates) {
            m_dirtyShowTaskStates = false;
            this.m_dirtyTasks = true;
        }

        if (m_dirtyTasks) {
            m_dirtyTasks = false;
            refreshTasks();
        }
    }

    private void refreshTasks() {
        // Both columns are emptied first, so repeated commits never stack duplicate rows.
        m_vboxNames.clearChildren();
        m_vboxIcons.clearChildren();
        foreach (var task in this.tasks) {
            var label = createText();
            m_vboxNames.addChild(label);
            // The text given in createText is replaced here by the task's own description.
            label.text = task.description;

            // With states off, no icon is added and no colour is assigned, so the icon column
            // stays empty and labels keep their creation colour.
            if (this.showTaskStates) {
                // Only SUCCEED counts as done; any other state gets the red text and the failure
                // icon.
                if (task.state == QuestTaskDescription.EState.SUCCEED) {
                    label.color = new UnityEngine.Color32(255, 255, 255, 255);
                    var icon = createIconOK();
                    m_vboxIcons.addChild(icon);
                }
                else {
                    label.color = new UnityEngine.Color32(185, 31, 31, 255);
                    var icon = createIconFail();
                    m_vboxIcons.addChild(icon);
                }
            }
        }
    }

    private UGUI.UGUI_Label createText() {
        return new UGUI.UGUI_Label() {
            m_name = "m_label_text",
            width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
            height = ONE_TASK_HEIGHT,
            text = "1.USTRZEL W BIEGU 2 WILKI. UŻYJ STRZELBY!",
            text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter,
            rich_text = false,
            font_name = "bebasneue",
            font_size = 24,
            font_style = UnityEngine.FontStyle.Normal,
            content_color = new UnityEngine.Color32(255, 255, 255, 255),
            show_text_shadow = true,
            shadow_color = new UnityEngine.Color32(0, 0, 0, 255),
            shadow_offset = new UnityEngine.Vector2(0, -2),
            show_text_outline = false
        };
    }

    private UGUI.UGUI_Icon createIconOK() {
        return new UGUI.UGUI_Icon() {
            m_name = "m_icon_ok",
            width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
            height = ONE_TASK_HEIGHT,
            icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/quest_hunt/requirement_ok"),
            mode = UGUI.UGUI_Icon.EMode.eOriginal
        };
    }

    private UGUI.UGUI_Icon createIconFail() {
        return new UGUI.UGUI_Icon() {
            m_name = "m_icon_failed",
            width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
            height = ONE_TASK_HEIGHT,
            icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/quest_hunt/requirement_failed"),
            mode = UGUI.UGUI_Icon.EMode.eOriginal
        };
    }
}


} // end namespace
