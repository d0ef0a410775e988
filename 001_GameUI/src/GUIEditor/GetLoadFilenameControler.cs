/*
 * Draggable window for choosing a file to load from one folder. The constructor stores the folder,
 * the search pattern and the callback, sizes the window to 350 by 400, centres it on the desktop
 * and reads the file names once. The list of name buttons is never rebuilt directly. Reading the
 * names, typing, or clicking a name sets m_dirty_filenames and calls invalidateProperties, and the
 * next commitProperties rebuilds the list filtered by the typed text. The Load button passes the
 * typed name to the callback and closes the window. The FileEntry helpers build a folder/file tree
 * and a matching nested UI made of UGUI_FolderEntry rollouts.
 */
using System.Collections.Generic;
using System.IO;
using UGUI;

namespace GUIEditor
{
    public class GetLoadFilenameControler : UGUI_DraggableWidget
    {
        /// <summary>
        /// Created in createChildren; refreshFilenames reads its edit field and its name box.
        /// </summary>
        private UGUI_LoadFilePanel m_panel;

        /// <summary>
        /// Set whenever the visible list must be rebuilt; cleared by commitProperties.
        /// </summary>
        private bool m_dirty_filenames;

        private string m_folder;
        private string m_searchPattern;

        /// <summary>
        /// Bare file names with the directory part removed; filled once, in the constructor.
        /// </summary>
        private string[] m_filenames;

        public delegate void onString(string str);

        private onString m_callback;

        public GetLoadFilenameControler(string folder, string searchPattern, onString callback)
        {
            m_folder = folder;
            m_searchPattern = searchPattern;
            m_callback = callback;

            width = 350;
            height = 400;

            UGUI_Manager.layout_manager.getDesktop().addChild(this);
            UGUI_Manager.layout_manager.getDesktop().addRule(this, new UGUI_RelativeLayout.RuleDescription()
            {
                h_rule = EPositioning.eCenter,
                h_param = 0f,
                v_rule = EPositioning.eCenter,
                v_param = 0f
            });

            // This only flags the list. The buttons are built later in commitProperties, which
            // needs m_panel from createChildren.
            readFilenames();
        }

        public override void createChildren()
        {
            base.createChildren();
            m_label_title.text = "Enter filename";
            // The panel fills the full height of the client area.
            m_panel = new UGUI_LoadFilePanel(){ percent_height = 100};
            getClientArea().addChild(m_panel);

            button_close_text = "X";
            show_button_close = true;

            // The title-bar close button removes the window without calling the callback.
            m_callback_on_click_close = delegate
                                        {
                                            UGUI_Manager.layout_manager.removeWindow(this);
                                        };
            m_panel.m_button_load.addEventListener(UGUI_Event.EType.eClick, onClickOk);
            m_panel.m_edit_name.addEventListener(UGUI_Event.EType.eValueString, onChangeText);
        }

        public override void commitProperties()
        {
            base.commitProperties();
            // The flag is cleared before the rebuild, so one commit handles any number of
            // invalidations made since the last one.
            if (m_dirty_filenames)
            {
                m_dirty_filenames = false;
                refreshFilenames();
            }
        }

        class FileEntry
        {
            public bool isFolder;
            public string name;
            public List<FileEntry> entries = new List<FileEntry>();
        }
        /// <summary>
        /// Builds the tree for path by recursion: each subdirectory becomes a folder entry with its
        /// own children, then each file becomes a leaf. Subfolders therefore always come before
        /// files in entries. Example: a folder holding subfolder "b" and file "x.txt" gives entries
        /// [b (folder), x.txt].
        /// </summary>
        private FileEntry readEntry(string path)
        {
            FileEntry ret = new FileEntry();
            ret.name = Path.GetFileName(path);
            ret.isFolder = true;
            string[] folders = Directory.GetDirectories(path);
            for(int i = 0;i < folders.Length;i++)
            {
                ret.entries.Add(readEntry(folders[i]));
            }
            
            string[] files = Directory.GetFiles(path);
            for (int i = 0; i < files.Length; i++)
            {
                FileEntry fe = new FileEntry();
                fe.name = Path.GetFileName(files[i]);
                fe.isFolder = false;
                ret.entries.Add(fe);
            }
            return ret;
        }
        /// <summary>
        /// Logs the tree depth first, each node before its children.
        /// </summary>
        private void debugEntry(FileEntry fe)
        {
            UnityEngine.Debug.LogWarning("name: " + fe.name + ", folder: " + fe.isFolder);
            for (int i = 0; i < fe.entries.Count; i++)
            {
                debugEntry(fe.entries[i]);
            }
        }

        private void readFilenames()
        {
            // The folder is listed once and the result is kept; files added later do not appear
            // while the window is open.
            m_filenames = Utils.directoryGetFiles(m_folder, m_searchPattern, false);
            for (int i = 0; i < m_filenames.Length; i++)
            {
                // For example, "dir/menu.xml" becomes "menu.xml".
                m_filenames[i] = Path.GetFileName(m_filenames[i]);
            }

            m_dirty_filenames = true;
            invalidateProperties();
        }

        /// <summary>
        /// File leaves become buttons only when their name contains current_filename. Folders
        /// always get a container, even when nothing inside them matches, and their entries are
        /// added into that container's client area, one level deeper.
        /// </summary>
        private void addUIEntry(FileEntry fe, UGUI_Component ui_component, string current_filename)
        {
            if (!fe.isFolder)
            {
                if (fe.name.Contains(current_filename))
                {
                    UGUI_Button button = new UGUI_Button();
                    button.text = fe.name;
                    button.percent_width = 100;
                    button.height = 25;
                    button.font_name = "arial";
                    button.font_size = 16;
                    ui_component.addChild(button);
                    button.addEventListener(UGUI_Event.EType.eClick, onClickName);
                }
            }
            else
            {
                UGUI_FolderEntry container = new UGUI_FolderEntry();
                container.title = fe.name;
                container.percent_width = 100;
                container.height_mode = ESizeMode.eWrap;
                ui_component.addChild(container);
                for (int i = 0; i < fe.entries.Count; i++)
                {
                    addUIEntry(fe.entries[i], container.getClientArea(), current_filename);
                }
            }
        }

        private void refreshFilenames()
        {
            // The list is rebuilt from scratch. string.Contains is case-sensitive and ordinal, so
            // typing "ui" matches "main_ui.xml" but not "MainUI.xml", and an empty field shows
            // every name.
            string current = m_panel.m_edit_name.text;
            m_panel.m_vbox_names.clearChildren();
            foreach (string name in m_filenames)
            {
                if (name.Contains(current))
                {
                    UGUI_Button button = new UGUI_Button();
                    button.text = name;
                    button.percent_width = 100;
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
            // With no callback or an empty field nothing is reported, but the window still closes.
            if (m_callback != null && !string.IsNullOrEmpty(m_panel.m_edit_name.text))
            {
                m_callback(m_panel.m_edit_name.text);
            }
            UGUI_Manager.layout_manager.removeWindow(this);
        }

        private void onClickName(UGUI_Event ev)
        {
            // Picking a name copies it into the field and refilters, so the list narrows to names
            // that contain the chosen one.
            UGUI_Button button = (ev.instigator as UGUI_Button);
            if (button != null)
            {
                m_panel.m_edit_name.text = button.text;
                m_dirty_filenames = true;
                invalidateProperties();
            }
        }

        private void onChangeText(UGUI_Event ev)
        {
            // Each text change only marks the list; the rebuild waits for commitProperties.
            m_dirty_filenames = true;
            invalidateProperties();
        }

        /// <summary>
        /// Does the same as the close-button delegate set in createChildren.
        /// </summary>
        private void onClickClose()
        {
            UGUI_Manager.layout_manager.removeWindow(this);
        }
    }
}
