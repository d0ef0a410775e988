using UnityEngine;

namespace Gui
{
    /// <summary>
    /// Shows some debug data textually
    /// </summary>
    public class ViewTutorialDebug : ViewBase<ConnectorTutorialDebug>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ViewTutorialDebug() : 
            base("GUI/Tutorial/TutorialDebug", GuiUtils.SortLayer.ABOVE_ALL_ELSE)
        {
        }

        /// <summary>
        /// Property to set text though GUI component
        /// </summary>
        public string text
        {
            set
            {
                connector.text.text = value;
            }
            get
            {
                return connector.text.text;
            }
        }
    }
}
