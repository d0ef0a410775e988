using System.Collections.Generic;
using UGUI;
using UnityEngine;

namespace GameUI.DebugViews
{
	/// <summary>
	/// Debug overlay of the bundle downloads: two title lines (total size, speed) over one row per
	/// bundle with its state, name, size and speed.
	/// </summary>
	public class UGUI_ViewBundlesLoader : UGUI_VBox
	{
		public class BundleInfo
		{
			// Whatever state the bundles manager reports; shown as its text.
			public object state;
			public string name;
			public int downloaded;
			public int total;
			public int speed;
		}

		private UGUI_Label m_label_title;
		private UGUI_Label m_label_title2;
		private List<UGUI_BundleInfo> m_rows = new List<UGUI_BundleInfo>();

		private List<BundleInfo> m_bundles = new List<BundleInfo>();
		private string m_title = string.Empty;
		private string m_title2 = string.Empty;
		private bool m_dirty;

		public UGUI_ViewBundlesLoader() : base()
		{
			this.width = 510f;
			this.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.gaps = 2f;
		}

		public List<BundleInfo> bundles
		{
			get { return m_bundles; }
			set
			{
				m_bundles = value ?? new List<BundleInfo>();
				m_dirty = true;
				invalidateProperties();
			}
		}

		public string title
		{
			get { return m_title; }
			set
			{
				m_title = value;
				m_dirty = true;
				invalidateProperties();
			}
		}

		public string title2
		{
			get { return m_title2; }
			set
			{
				m_title2 = value;
				m_dirty = true;
				invalidateProperties();
			}
		}

		public override void createChildren()
		{
			base.createChildren();

			m_label_title = createTitle("m_label_title", 0);
			m_label_title2 = createTitle("m_label_title2", 1);
			m_dirty = true;
			invalidateProperties();
		}

		private UGUI_Label createTitle(string name, int weight)
		{
			UGUI_Label label = new UGUI_Label();
			addChild(label);
			label.m_name = name;
			label.percent_width = 100f;
			label.height = 24f;
			label.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
			label.rich_text = false;
			addWeight(label, weight);
			return label;
		}

		public override void commitProperties()
		{
			base.commitProperties();

			if (!m_dirty || m_label_title == null)
			{
				return;
			}
			m_dirty = false;

			m_label_title.text = m_title;
			m_label_title2.text = m_title2;

			// One row per bundle; rows are reused and the surplus removed.
			while (m_rows.Count < m_bundles.Count)
			{
				UGUI_BundleInfo row = new UGUI_BundleInfo();
				row.m_name = "m_bundle_" + m_rows.Count;
				addChild(row);
				addWeight(row, 2 + m_rows.Count);
				m_rows.Add(row);
			}
			while (m_rows.Count > m_bundles.Count)
			{
				UGUI_BundleInfo row = m_rows[m_rows.Count - 1];
				m_rows.RemoveAt(m_rows.Count - 1);
				UGUI_Manager.instance.removeWindow(row);
			}
			for (int i = 0; i < m_bundles.Count; ++i)
			{
				BundleInfo info = m_bundles[i];
				UGUI_BundleInfo row = m_rows[i];
				if (row.m_label_state == null)
				{
					continue;
				}
				row.m_label_state.text = info.state != null ? info.state.ToString() : string.Empty;
				row.m_label_name.text = info.name;
				row.m_label_size.text = (info.downloaded / 1024) + "/" + (info.total / 1024) + " kB";
				row.m_label_speed.text = (info.speed / 1024) + "kB/s";
			}
		}
	}
}
