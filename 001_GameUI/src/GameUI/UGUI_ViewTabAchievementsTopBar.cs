using UGUI;
using UnityEngine;

namespace GameUI
{
	/// <summary>
	/// Header of the achievement list: the chosen category's name and how many of its
	/// achievements are done, as a bar and as "done/all".
	/// </summary>
	public class UGUI_ViewTabAchievementsTopBar : UGUI_TabAchievementsTopBar
	{
		private UGUI_ViewPlayerProfileTabAchievements.AchievementCategoryDescription m_achievementsCategory;
		private bool m_dirtyCategory;

		public UGUI_ViewTabAchievementsTopBar() : base()
		{
		}

		public UGUI_ViewPlayerProfileTabAchievements.AchievementCategoryDescription achievementsCategory
		{
			get { return m_achievementsCategory; }
			set
			{
				m_achievementsCategory = value;
				m_dirtyCategory = true;
				invalidateProperties();
			}
		}

		public override void commitProperties()
		{
			base.commitProperties();

			if (m_dirtyCategory && m_label_header != null)
			{
				m_dirtyCategory = false;
				refreshCategory();
			}
		}

		private void refreshCategory()
		{
			if (m_achievementsCategory == null)
			{
				m_label_header.text = string.Empty;
				m_progress_bar.progress = 0;
				m_progress_bar.progress_max = 1;
				m_label_progress.text = string.Empty;
				return;
			}

			int completed = m_achievementsCategory.completedAchievements;
			int max = m_achievementsCategory.maxAchievements;
			m_label_header.text = m_achievementsCategory.name;
			m_progress_bar.progress = completed;
			m_progress_bar.progress_max = max;
			m_label_progress.text = string.Format("{0}/{1}", completed, max);
		}
	}
}
