using UGUI;
using UnityEngine;

namespace GameUI
{
	/// <summary>
	/// One achievement row: an accomplished one shows its medal, its description and "done/all";
	/// one still open shows the grey medal, its description, the bar and "done/all". The icon is
	/// in colour once accomplished, grey before.
	/// </summary>
	public class UGUI_ViewTabAchievementsAchievementEntry : UGUI_TabAchievementsAchievementEntry
	{
		private UGUI_ViewPlayerProfileTabAchievements.AchievementDescription m_description;
		private bool m_hasDescription;
		private bool m_dirtyDescription;

		public UGUI_ViewTabAchievementsAchievementEntry() : base()
		{
		}

		public static UGUI_ViewTabAchievementsAchievementEntry fromDescription(UGUI_ViewPlayerProfileTabAchievements.AchievementDescription description)
		{
			UGUI_ViewTabAchievementsAchievementEntry entry = new UGUI_ViewTabAchievementsAchievementEntry();
			entry.description = description;
			return entry;
		}

		public UGUI_ViewPlayerProfileTabAchievements.AchievementDescription description
		{
			get { return m_description; }
			set
			{
				m_description = value;
				m_hasDescription = true;
				m_dirtyDescription = true;
				invalidateProperties();
			}
		}

		public override void createChildren()
		{
			base.createChildren();
			if (m_hasDescription)
			{
				m_dirtyDescription = true;
				invalidateProperties();
			}
		}

		public override void commitProperties()
		{
			base.commitProperties();

			if (m_dirtyDescription && m_icon != null)
			{
				m_dirtyDescription = false;
				refreshDescription();
			}
		}

		private void refreshDescription()
		{
			UGUI_ViewPlayerProfileTabAchievements.AchievementDescription.EState state = m_description.state;
			bool unlocked = state != UGUI_ViewPlayerProfileTabAchievements.AchievementDescription.EState.UNACCOMPLISHED;
			string progress = string.Format("{0}/{1}", m_description.completedActions, m_description.maxActions);

			m_decoration_gold.visible = state == UGUI_ViewPlayerProfileTabAchievements.AchievementDescription.EState.ACCOMPLISHED_GOLD;
			m_decoration_silver.visible = state == UGUI_ViewPlayerProfileTabAchievements.AchievementDescription.EState.ACCOMPLISHED_SILVER;
			m_decoration_bronze.visible = state == UGUI_ViewPlayerProfileTabAchievements.AchievementDescription.EState.ACCOMPLISHED_BRONZE;
			m_decoration_locked.visible = !unlocked;

			m_label_description_unlocked.visible = unlocked;
			m_label_description_locked.visible = !unlocked;
			m_label_description_unlocked.text = m_description.coloredName;
			m_label_description_locked.text = m_description.coloredName;

			m_label_progress_unlocked.visible = unlocked;
			m_label_progress_locked.visible = !unlocked;
			m_label_progress_unlocked.text = progress;
			m_label_progress_locked.text = progress;

			m_progress_bar.visible = !unlocked;
			m_progress_bar.progress = m_description.completedActions;
			m_progress_bar.progress_max = m_description.maxActions;

			m_icon.path = unlocked ? m_description.GetPathToIcon76x76() : m_description.GetPathToIcon76x76Grayscale();
		}
	}
}
