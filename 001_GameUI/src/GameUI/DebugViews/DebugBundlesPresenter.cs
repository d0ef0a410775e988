/*
 * Shows a debug panel of asset bundle downloads: per bundle its state, downloaded and total bytes
 * and speed, plus total size and overall speed in two titles. A lazily created single instance
 * owns a hidden loader view on the desktop; visible switches it on and each update call pulls
 * fresh info from BundlesManager into a reused list. Speeds are recomputed at most once per
 * SPEED_REFRESH seconds from the bytes gained since the last refresh, and are held per bundle name
 * in between.
 */
using UnityEngine;
using System.Collections.Generic;
namespace GameUI.DebugViews
{
	public class DebugBundlesPresenter
	{
		/// <summary>
		/// Per-bundle baseline: the downloaded byte count at the last refresh and the speed
		/// computed then.
		/// </summary>
		public class SpeedInfo
		{
			public float size;
			public float speed;
		};
		
		#region singleton
		private static DebugBundlesPresenter g_presenter = null;
		private const float SPEED_REFRESH = 1.0f;
		
		private UGUI_ViewBundlesLoader m_view_bundles_loader = null;
		private List<BundlesManager.DownloadInfo> m_infos = new List<BundlesManager.DownloadInfo>();
		private Dictionary<string, SpeedInfo> m_speeds = new Dictionary<string, SpeedInfo>();
		private float m_lastTime = 0;
		private int m_lastSpeed = 0;
		
		/// <summary>
		/// Needs UGUI_Manager.instance ready at the first get call; the view starts hidden, drawn
		/// at order 1000, 20 from the left and 10 from the top of the desktop.
		/// </summary>
		private DebugBundlesPresenter()
		{
			m_view_bundles_loader = new UGUI_ViewBundlesLoader();
			m_view_bundles_loader.zet_order = 1000;
			m_view_bundles_loader.visible = false;
			UGUI_Manager.instance.getDesktop().addChild(m_view_bundles_loader);
			UGUI_Manager.instance.getDesktop().addRule(m_view_bundles_loader, new UGUI.UGUI_RelativeLayout.RuleDescription() {
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				h_param = 20,
				v_rule = UGUI.UGUI_Component.EPositioning.eTop,
				v_param = 10
			});
		}
		
		public static DebugBundlesPresenter get()
		{
			if (g_presenter == null) {
				g_presenter = new DebugBundlesPresenter();
			}
			return g_presenter;
		}
		#endregion
		
		public bool visible {
			get {
				return m_view_bundles_loader.visible;
			}
			set {
				m_view_bundles_loader.visible = value;
			}
		}
		
		public void update()
		{
			float delta = Time.realtimeSinceStartup - m_lastTime;
			bool refresh_size = false;
			if (delta >= SPEED_REFRESH) {
				refresh_size = true;
				m_lastTime = Time.realtimeSinceStartup;
			}
			float allSpeed = 0;
			float allSize = 0;
			BundlesManager.Get.getInfo(m_infos);
			List<UGUI_ViewBundlesLoader.BundleInfo> bundles = new List<UGUI_ViewBundlesLoader.BundleInfo>();
			for (int i = 0; i < m_infos.Count; ++i) {
				// A bundle seen for the first time takes its current count as baseline, so its
				// first speed is 0 rather than everything it has already downloaded.
				if (!m_speeds.ContainsKey(m_infos[i].name)) {
					m_speeds.Add(
						m_infos[i].name,
						new SpeedInfo() { 
						size = m_infos[i].downloaded,
						speed = 0
					});
				}
				if (refresh_size) {
					// Bytes gained since the last refresh: 5000 before and 7048 now give 2048,
					// which at SPEED_REFRESH 1.0 is 2048 bytes per second.
					float speed = m_infos[i].downloaded - m_speeds[m_infos[i].name].size;
					allSpeed += speed;
					
					m_speeds[m_infos[i].name].speed = speed / SPEED_REFRESH;
					m_speeds[m_infos[i].name].size = m_infos[i].downloaded;
				}
				allSize += (int)m_infos[i].downloaded;
				
				bundles.Add(new UGUI_ViewBundlesLoader.BundleInfo() { 
					state = m_infos[i].state,
					name = m_infos[i].name,
					downloaded = (int)m_infos[i].downloaded,
					total = (int)m_infos[i].total, speed = (int)m_speeds[m_infos[i].name].speed
				});
			}
			
			m_view_bundles_loader.bundles = bundles;
			
			if (refresh_size) {
				// Kept in a field so title2 shows the same figure until the next refresh; 2048 is
				// shown as "2.0 KB/s".
				m_lastSpeed = (int)(allSpeed / SPEED_REFRESH);
			}
			m_view_bundles_loader.title = "Total size: " + (allSize / 1024.0f).ToString() + " KB";
			m_view_bundles_loader.title2 = "Download: " + (m_lastSpeed / 1024.0f).ToString("0.0") + " KB/s";
		}
		
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			BundlesManager.Get.getInfo(m_infos);
			float total = 0;
			
			BundlesManager.Get.getInfo(m_infos);
			for (int i = 0; i < m_infos.Count; ++i) {
				sb.Append("size: " + (int)(m_infos[i].downloaded / 1024.0f) + " KB, " + m_infos[i].name + "\n");
				total += (int)m_infos[i].downloaded;
			}
			
			// The total is only known after the loop, so it goes in at the front; 3072 bytes print
			// as "3 KB" because the cast truncates.
			sb.Insert(0, "total size: " + (int)(total / 1024.0f) + "\n");
			
			return sb.ToString();
		}
	}
}
