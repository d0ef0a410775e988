/*
 * Shows a tip window whose prefab is chosen by appending a design name to the tutorial GUI folder
 * path. Setting title or text fills the label and hides it when the string is null or empty.
 */
using UnityEngine;

namespace Gui
{
	/// <summary>
	/// Shows tip to user.
	/// </summary>
	public class ViewTutorWisdom : ViewBase<ConnectorTutorWisdom>
	{
		public ViewTutorWisdom(string tutorDesign) : 
			base ("GUI/Tutorial/" + tutorDesign, GuiUtils.SortLayer.TUTOR_WISDOM)
		{
        }

		/// <summary>
		/// Set text of content in tip window.
		/// </summary>
		public string text
		{
			set
			{
				connector.text.text = value;
                connector.text.gameObject.SetActive(!string.IsNullOrEmpty(value));
            }
			get
			{
				// Returns the label text even while the label is hidden.
				return connector.text.text;
			}
		}

	    public string title
	    {
	        set
	        {
	            connector.title.text = value;
	            connector.title.gameObject.SetActive(!string.IsNullOrEmpty(value));
            }
	        
            get
            {
                return connector.title.text;
            }
	    }
	}
}
