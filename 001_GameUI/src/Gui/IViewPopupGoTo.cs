/*
 * Contract for a popup with a title, description, button text and visibility flag, button click
 * listeners that can be added and removed, and disposal.
 */
using UnityEngine.Events;

namespace Gui
{
	public interface IViewPopupGoTo
	{
		string title {get; set;}
		
		string description {get; set;}
		
		string textOnButton {get; set;}
		
		bool visible {get; set;}
		
		void addButtonListener (UnityAction listener);
		
		void removeButtonListener (UnityAction listener);
		
		void dispose ();
	}
}
