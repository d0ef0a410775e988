/*
 * Adds only an empty constructor to UGUI_DownloadChampionshipWindow.
 */
namespace GameUI{
	public class UGUI_ViewDownloadChampionshipWindow : UGUI_DownloadChampionshipWindow{
		
		public UGUI_ViewDownloadChampionshipWindow () {
		}
	}
}
