using UGUI;
using UnityEngine;

namespace GameUI
{
	/// <summary>
	/// One category tile of the achievements tab: its picture, its name, "done/all" with a tick
	/// once all are done, and the selected look while choosed.
	/// </summary>
	public class UGUI_ViewTabAchievementsCategoryEntry : UGUI_TabAchievementsCategoryEntry
	{
		private UGUI_ViewPlayerProfileTabAchievements.AchievementCategoryDescription m_description;
		private bool m_choosed;
		private bool m_dirtyDescription;
		private bool m_dirtyChoosed = true;

		public UGUI_ViewTabAchievementsCategoryEntry() : base()
		{
		}

		public static UGUI_ViewTabAchievementsCategoryEntry fromDescription(UGUI_ViewPlayerProfileTabAchievements.AchievementCategoryDescription description)
		{
			UGUI_ViewTabAchievementsCategoryEntry entry = new UGUI_ViewTabAchievementsCategoryEntry();
			entry.description = description;
			return entry;
		}

		public UGUI_ViewPlayerProfileTabAchievements.AchievementCategoryDescription description
		{
			get { return m_description; }
			set
			{
				m_description = value;
				m_dirtyDescription = true;
				invalidateProperties();
			}
		}

		public bool choosed
		{
			get { return m_choosed; }
			set
			{
				if (m_choosed != value)
				{
					m_choosed = value;
					m_dirtyChoosed = true;
					invalidateProperties();
				}
			}
		}

		public override void createChildren()
		{
			base.createChildren();
			m_dirtyChoosed = true;
			if (m_description != null)
			{
				m_dirtyDescription = true;
			}
			invalidateProperties();
		}

		public override void commitProperties()
		{
			base.commitProperties();

			if (m_choosen_overlay == null)
			{
				return;
			}

			if (m_dirtyDescription)
			{
				m_dirtyDescription = false;
				refreshDescription();
			}

			if (m_dirtyChoosed)
			{
				m_dirtyChoosed = false;
				m_choosen_overlay.visible = m_choosed;
				m_label_location_name_container.visible = !m_choosed;
			}
		}

		private void refreshDescription()
		{
			if (m_description == null)
			{
				return;
			}

			int completed = m_description.completedAchievements;
			int max = m_description.maxAchievements;

			m_label_location_name.text = m_description.name;
			m_choosen_label_location_name.text = m_description.name;
			m_progress_label.text = string.Format("{0}/{1}", completed, max);
			m_progress_completed_icon.visible = max > 0 && completed >= max;
			m_icon_location.path = m_description.GetPathToIcon();
		}
	}
}
