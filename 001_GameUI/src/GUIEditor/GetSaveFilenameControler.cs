/*
 * Draggable "Save as" window built on the same panel and refresh scheme as the load dialog. Its
 * file names are read once in the constructor, before the window is added to the desktop and
 * centred. Typing, picking a name or a suggested name marks the list dirty, and commitProperties
 * rebuilds the buttons whose names contain the typed text. Here the panel's button is relabelled
 * Save, and OK passes the typed text to the callback even when it is empty.
 */
using System.IO;
using UGUI;

namespace GUIEditor
{
    public class GetSaveFilenameControler : UGUI_DraggableWidget
    {
        private UGUI_LoadFilePanel m_panel;

        private bool m_dirty_filenames;

        private string m_folder;
        private string m_searchPattern;

        private string[] m_filenames;

        public delegate void onString(string str);

        private onString m_callback;

        /// <summary>
        /// Optional initial name; when it is null or empty, the field starts blank.
        /// </summary>
        private string m_suggested_name = string.Empty;
        public GetSaveFilenameControler(string folder, string searchPattern, string suggested_name, onString callback)
        {
            m_folder = folder;
            m_searchPattern = searchPattern;
            m_callback = callback;

            width = 350;
            height = 400;
            m_suggested_name = suggested_name;

            // Only sets the dirty flag; the buttons are built in commitProperties once m_panel
            // exists.
            readFilenames();

            UGUI_Manager.layout_manager.getDesktop().addChild(this);
            UGUI_Manager.layout_manager.getDesktop().addRule(this, new UGUI_RelativeLayout.RuleDescription()
            {
                h_rule = EPositioning.eCenter,
                h_param = 0f,
                v_rule = EPositioning.eCenter,
                v_param = 0f
            });
        }

        public override void createChildren()
        {
            base.createChildren();
            m_label_title.text = "Save as ...";
            // Unlike the load dialog, the panel keeps its own fixed size of 350 by 400.
            m_panel = new UGUI_LoadFilePanel();
            getClientArea().addChild(m_panel);

            button_close_text = "X";
            show_button_close = true;

            m_callback_on_click_close = delegate
                                        {
                                            UGUI_Manager.layout_manager.removeWindow(this);
                                        };
            // The same panel the load dialog uses, with its button renamed to Save.
            m_panel.m_button_load.text = "Save";
            m_panel.m_button_load.addEventListener(UGUI_Event.EType.eClick, onClickOk);

            m_panel.m_edit_name.addEventListener(UGUI_Event.EType.eValueString, onChangeText);

            // A suggested name fills the field and refilters, so at first only existing files
            // whose names contain it are listed.
            if (!string.IsNullOrEmpty(m_suggested_name))
            {
                m_panel.m_edit_name.text = m_suggested_name;
                m_dirty_filenames = true;
                invalidateProperties();
            }
        }

        public override void commitProperties()
        {
            base.commitProperties();
            if (m_dirty_filenames)
            {
                // Cleared before the rebuild, so several invalidations lead to one refresh.
                m_dirty_filenames = false;
                refreshFilenames();
            }
        }

        private void readFilenames()
        {
            m_filenames = Utils.directoryGetFiles(m_folder, m_searchPattern, false);
            for (int i = 0; i < m_filenames.Length; i++)
            {
                // The directory part is removed, leaving only the file name.
                m_filenames[i] = Path.GetFileName(m_filenames[i]);
            }

            m_dirty_filenames = true;
            invalidateProperties();
        }

        private void refreshFilenames()
        {
            string current = m_panel.m_edit_name.text;
            m_panel.m_vbox_names.clearChildren();
            foreach (string name in m_filenames)
            {
                if (name.Contains(current))
                {
                    UGUI_Button button = new UGUI_Button();
                    button.text = name;
                    // Fixed 250 width, where the load dialog uses 100 percent.
                    button.width = 250;
                    button.height = 25;
                    button.font_name = "arial";
                    button.font_size = 16;
                    m_panel.m_vbox_names.addChild(button);
                    button.addEventListener(UGUI_Event.EType.eClick, onClickName);
                }
            }
        }

        private void onClickOk(UGUI_Event ugui_event)
        {
            // The text is passed on without an emptiness check, so an empty name can reach the
            // callback.
            if (m_callback != null)
            {
                m_callback(m_panel.m_edit_name.text);
            }
            UGUI_Manager.layout_manager.removeWindow(this);
        }

        private void onClickName(UGUI_Event ev)
        {
            UGUI_Button button = (ev.instigator as UGUI_Button);
            if (button != null)
            {
                // Picking an existing file copies its name into the field, which is the usual way
                // to choose an overwrite target.
                m_panel.m_edit_name.text = button.text;
                m_dirty_filenames = true;
                invalidateProperties();
            }
        }

        private void onChangeText(UGUI_Event ev)
        {
            m_dirty_filenames = true;
            invalidateProperties();
        }

        /// <summary>
        /// Same effect as the title-bar close delegate.
        /// </summary>
        private void onClickClose()
        {
            UGUI_Manager.layout_manager.removeWindow(this);
        }

    }
}
