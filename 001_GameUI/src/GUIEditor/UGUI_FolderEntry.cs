/*
 * Boxed vertical rollout used for each folder node in the file tree. Its client area has 5 of left
 * padding, so every nesting level is indented 5 more.
 */
using UGUI;
using UnityEngine;

namespace GUIEditor
{
    public class UGUI_FolderEntry : UGUI_VRollout
    {
        public UGUI_FolderEntry()
        {
        }

        public override void createChildren()
        {
            base.createChildren();

            getClientArea().padding_left = 5;

            show_box = true;
        }
    }
}
