/*
 * Vertical box whose header text is stored and then applied in commitProperties. Setting an equal
 * value does nothing. If m_header is null at commit time, the text remains stored but is not shown
 * until it changes again.
 */
using UGUI;
using UnityEngine;
	
public class HeaderVBoxGUI : UGUI_VBox
{
    public UGUI_Label m_header;
    private bool m_dirtyHeaderText = false;
    private string m_headerText = string.Empty;

    public string headerText
    {
        get
        {
            return m_headerText;
        }

        set
        {
            if (m_headerText != value)
            {
                m_headerText = value;
                m_dirtyHeaderText = true;
                invalidateProperties();
            }
        }
    }

    public override void commitProperties()
    {
        base.commitProperties();

        if (m_dirtyHeaderText)
        {
            m_dirtyHeaderText = false;
            if (m_header != null)
            {
                m_header.text = m_headerText;
            }
        }
    }
}
