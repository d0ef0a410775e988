/*
 * Keeps one shared loading indicator hidden until requested, and counts show and hide calls to
 * decide when it is visible.
 */
using UnityEngine;

namespace Gui
{
	public class ViewPreloader : ViewBase<ViewConnectorPreloader>
	{
		

		
		static ViewPreloader m_instance;
		public static ViewPreloader Get {
			get {
				if(m_instance==null) {
					m_instance=new ViewPreloader();
				}
				return m_instance;
			}
		}
		
		
		
		public ViewPreloader() : base("GUI/Preloader/Preloader",GuiUtils.SortLayer.POPUP) {
			
			connector.lab.text=Model.Common.GetText("preloader.label",null);
			
			visible=false;
			
		}
		
		
		/// <summary>
		/// Number of show calls minus hide calls. The indicator is visible while this is above
		/// zero, so show, show, hide leaves it visible at 1.
		/// </summary>
		int requests;
		
		
		public void show() {
			visible=++requests>0;
		}
		
		public void hide() {
			visible=--requests>0;
		}
		
		
		
	}
}
