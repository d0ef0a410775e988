/*
 * Horizontal box with a write-only header text, copied into m_header only when that label exists;
 * the value is not stored otherwise.
 */
using UGUI;
using UnityEngine;

public class HeaderHBoxGUI : UGUI_HBox
{
	protected UGUI_Label m_header;

    public string HeaderText
    {
        set
        {
            if(m_header != null)
            {
                m_header.text = value;
            }
        }
    }
}
