/*
 * Tooltip body for items. It hides the base tip label and shows a UGUI_TooltipItem with a top text
 * and a bottom text. The setters store the text and mark it dirty, and commitProperties copies it
 * into the view's labels, which exist only after createChildren.
 */
using UGUI;

namespace GameUI {
public class UGUI_ViewTooltipItem: UGUI_TooltipLH
{
    private UGUI_TooltipItem m_view;
    
    private bool m_dirtyTopText;
    private bool m_dirtyBottomText;

    private string m_topText = string.Empty;
    public string topText
    {
        get { return m_topText; }
        // Every assignment marks the text dirty, even when the string is the same.
        set
        {
            m_topText = value;
            m_dirtyTopText = true;

            invalidateProperties();
        }
    }

    private string m_bottomText = string.Empty;
    public string bottomText
    {
        get { return m_bottomText; }
        set
        {
            m_bottomText = value;
            m_dirtyBottomText = true;

            invalidateProperties();
        }
    }
    
    
    public override void createChildren()
    {
        base.createChildren();

        m_label_tip.visible = false;
        
        m_view = new UGUI_TooltipItem();
        addChild(m_view);
        addWeight(m_view);
    }

    public override void commitProperties()
    {
        base.commitProperties();

        if (m_dirtyTopText)
        {
            m_dirtyTopText = false;

            m_view.m_label_top.text = topText;
        }

        if (m_dirtyBottomText)
        {
            m_dirtyBottomText = false;

            m_view.m_label_bottom.text = bottomText;
            // A null or empty bottom text hides both the bottom label and the separator.
            m_view.m_label_bottom.visible = !string.IsNullOrEmpty(bottomText);
            m_view.m_icon_separator.visible = !string.IsNullOrEmpty(bottomText);
        }
    }

}
}
