/*
 * A centered label that shows an item count, as count/limit when a limit is set, and uses another
 * color when the count is below a useful minimum. Setting count, limit or minimalUsefulCount marks
 * it dirty, and commitProperties rebuilds the text and color.
 */
using UGUI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace GameUI {
public class UGUI_ViewLabelItemsCount: UGUI_Label
{
    /// <summary>
    /// Both flags start set, so the first commit writes the text and color even if nothing was
    /// assigned.
    /// </summary>
    private bool m_dirtyCount = true;
    private bool m_dirtyLimit = true;
    
    #region count
    
    private uint m_count = 0;
    public uint count {
        get {
            return m_count;
        }
        set {
            if (m_count != value) {
                m_count = value;
                m_dirtyCount = true;
                invalidateProperties();
            }
        }
    }
    
    #endregion
    #region limit
    
    private uint m_limit = 0;
    public uint limit {
        get {
            return m_limit;
        }
        set {
            if (m_limit != value) {
                m_limit = value;
                m_dirtyLimit = true;
                invalidateProperties();
            }
        }
    }
    
    #endregion

    #region minimalUsefulCount
    
    private uint m_minimalUsefulCount = 1;
    public uint minimalUsefulCount {
        get {
            return m_minimalUsefulCount;
        }
        set {
            if (m_minimalUsefulCount != value) {
                m_minimalUsefulCount = value;
                m_dirtyCount = true;
                invalidateProperties();
            }
        }
    }
    
    #endregion
    
    
    public UGUI_ViewLabelItemsCount() {
        text_horizontal_alignment = EPositioning.eCenter;
        
        font_name = "bebasneue";
        font_size = 14;
        font_style = FontStyle.Normal;
        show_text_shadow = false;
        shadow_color = Color.black;
        shadow_offset = new Vector2(0f, 0f);
        show_text_outline = false;
                
        text = m_count.ToString();
    }
    
    public override void commitProperties()
    {
        base.commitProperties();

        if (m_dirtyCount || m_dirtyLimit)
        {
            // A limit of 0 hides the limit part. Count 2 with limit 5 gives "2/5", and count 2
            // with limit 0 gives "2".
            text = m_limit > 0 ? m_count + "/" + m_limit : "" + m_count;
            // Counts below minimalUsefulCount, which is 1 by default, get the alternative color.
            // So a count of 0 is highlighted, while 1 or more is white.
            content_color = m_count >= minimalUsefulCount ? Color.white : (Color)new Color32(255, 32, 20, 255);
        }
    }

}
}
