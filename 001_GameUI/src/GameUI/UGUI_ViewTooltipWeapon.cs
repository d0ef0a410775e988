/*
 * Tooltip body for weapons, built like the item tooltip but with a settable color for the top
 * line. The setters change state only when the value differs, then mark it dirty. commitProperties
 * pushes the text, the visibility and the color into the UGUI_TooltipWeapon view created in
 * createChildren.
 */
using UGUI;
using UnityEngine;

namespace GameUI {
public class UGUI_ViewTooltipWeapon: UGUI_TooltipLH
{
    private UGUI_TooltipWeapon m_view;
    
    private bool m_dirtyTopText;
    private bool m_dirtyBottomText;
    private bool m_dirtyTopTextColor;
    
    private string m_topText = string.Empty;
    public string topText
    {
        get { return m_topText; }
        set
        {
            if (m_topText != value)
            {
                m_topText = value;

                m_dirtyTopText = true;
                invalidateProperties();
            }
        }
    }

    private string m_bottomText = string.Empty;
    public string bottomText
    {
        get { return m_bottomText; }
        set
        {
            if (m_bottomText != value)
            {
                m_bottomText = value;

                m_dirtyBottomText = true;
                invalidateProperties();
            }
        }
    }

    /// <summary>
    /// Defaults to white. The color reaches the label only after it has been changed, so until then
    /// the label keeps whatever color it already had.
    /// </summary>
    private Color m_topTextColor = Color.white;
    public Color topTextColor
    {
        get { return m_topTextColor; }
        set
        {
            if (m_topTextColor != value)
            {
                m_topTextColor = value;

                m_dirtyTopTextColor = true;
                invalidateProperties();
            }
        }
        
    }
    
    public override void createChildren()
    {
        base.createChildren();

        // The base tip label is hidden because the text is shown in m_view instead.
        m_label_tip.visible = false;
        
        m_view = new UGUI_TooltipWeapon();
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
            // The separator is hidden together with the bottom label, so no lone divider shows
            // when there is no bottom text.
            m_view.m_label_bottom.visible = !string.IsNullOrEmpty(bottomText);
            m_view.m_icon_separator.visible = !string.IsNullOrEmpty(bottomText);
        }

        if (m_dirtyTopTextColor)
        {
            m_dirtyTopTextColor = false;

            m_view.m_label_top.content_color = m_topTextColor;
        }
    }
}
}
