/*
 * Wraps the region-map tooltip view in the tooltip base class and feeds it data. Each property
 * setter stores a value, raises a dirty flag and calls invalidateProperties. commitProperties then
 * copies the flagged values onto the view's labels, the ticket separator, the ticket row and the
 * icon. createChildren hides the base tooltip's own label and adds the view, so it must run before
 * commitProperties, which reads the view directly.
 */
using UGUI;

namespace RegionMap
{
    public class UGUI_ViewTooltipForRegionMap : GameUI.UGUI_TooltipLH
    {
        public UGUI_ViewTooltipForRegionMap()
        {
        }

        public string topText
        {
            get
            {
                return m_topText;
            }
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

        public string middleText
        {
            get
            {
                return m_middleText;
            }
            set
            {
                if (m_middleText != value)
                {
                    m_middleText = value;
                    m_dirtyMiddleText = true;
                    invalidateProperties();
                }
            }
        }

        public string bottomText
        {
            get
            {
                return m_bottomText;
            }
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
        /// All three ticket properties share one dirty flag, because the commit rewrites the row's
        /// visibility, icon path and count text together.
        /// </summary>
        public bool requiredTickets
        {
            get
            {
                return m_requiredTickets;
            }
            set
            {
                if (m_requiredTickets != value)
                {
                    m_requiredTickets = value;
                    m_dirtyRequiredTicketsProperties = true;
                    invalidateProperties();
                }
            }
        }

        public uint requiredTicketsOwnedCount
        {
            get
            {
                return m_requiredTicketsOwnedCount;
            }
            set
            {
                if (m_requiredTicketsOwnedCount != value)
                {
                    m_requiredTicketsOwnedCount = value;
                    m_dirtyRequiredTicketsProperties = true;
                    invalidateProperties();
                }
            }
        }

        public PathInAssetBundle requiredTicketsIconPath
        {
            get
            {
                return m_requiredTicketsIconPath;
            }
            set
            {
                if (m_requiredTicketsIconPath != value)
                {
                    m_requiredTicketsIconPath = value;
                    m_dirtyRequiredTicketsProperties = true;
                    invalidateProperties();
                }
            }
        }

        public override void createChildren()
        {
            base.createChildren();

            // The base tooltip's own text label is hidden so only the region-map view is
            // displayed.
            m_label_tip.visible = false;

            // The view is created once per tooltip and given weight 1 as this tooltip's only
            // visible content.
            m_view = new GameUI.UGUI_TooltipForRegionMap();
            addChild(m_view);
            addWeight(m_view, 1);
        }


        public override void commitProperties()
        {
            base.commitProperties();

            if (m_dirtyTopText)
            {
                m_dirtyTopText = false;
                m_view.m_label_top.text = topText;
            }
            if (m_dirtyMiddleText)
            {
                m_dirtyMiddleText = false;
                m_view.m_label_middle.text = middleText;
            }
            if (m_dirtyBottomText)
            {
                m_dirtyBottomText = false;
                m_view.m_label_bottom.text = bottomText;
            }

            if (m_dirtyRequiredTicketsProperties)
            {
                m_dirtyRequiredTicketsProperties = false;
                // The ticket row and its separator are shown or hidden together. The icon path and
                // count text are still updated while they are hidden.
                m_view.m_tickets_label_and_icon.visible = m_requiredTickets;
                m_view.m_icon_separator_tickets.visible = m_requiredTickets;
                m_view.m_tickets_icon.path = m_requiredTicketsIconPath;
                // The localized text for "location.tickets.owned" has each "{count}" replaced by
                // the owned count. For example, a count of 8 puts "8" at each "{count}". A
                // template without that token is used as it is.
                m_view.m_tickets_label.text = Model.Common.GetText("location.tickets.owned")
                    .Replace("{count}", m_requiredTicketsOwnedCount.ToString());
            }
        }


        private GameUI.UGUI_TooltipForRegionMap m_view = null;

        private bool m_dirtyTopText = false;
        private bool m_dirtyMiddleText = false;
        private bool m_dirtyBottomText = false;
        private string m_topText = string.Empty;
        private string m_middleText = string.Empty;
        private string m_bottomText = string.Empty;

        /// <summary>
        /// This flag starts true, unlike the text flags, so the first commit hides the ticket row
        /// and separator even if no ticket property is ever set. For the text flags, assigning an
        /// empty string leaves them false, and the view keeps the text it was built with.
        /// </summary>
        private bool m_dirtyRequiredTicketsProperties = true;
        private bool m_requiredTickets = false;
        private uint m_requiredTicketsOwnedCount = 0;
        private PathInAssetBundle m_requiredTicketsIconPath = null;
    }
}
