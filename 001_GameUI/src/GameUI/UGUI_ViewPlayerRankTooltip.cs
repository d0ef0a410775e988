using UGUI;
using UnityEngine;

namespace GameUI
{
	/// <summary>
	/// Tooltip over the rank in the player profile: the rank's name between the two captions, the
	/// player's region in the bottom caption.
	/// </summary>
	public class UGUI_ViewPlayerRankTooltip : UGUI_TooltipLH
	{
		private UGUI_PlayerProfileRankTooltip m_inside;
		private string m_playerRank;
		private string m_regionName;
		private bool m_dirty;

		public UGUI_ViewPlayerRankTooltip() : base()
		{
		}

		public string playerRank
		{
			get { return m_playerRank; }
			set
			{
				m_playerRank = value;
				m_dirty = true;
				invalidateProperties();
			}
		}

		public string regionName
		{
			get { return m_regionName; }
			set
			{
				m_regionName = value;
				m_dirty = true;
				invalidateProperties();
			}
		}

		public override void createChildren()
		{
			base.createChildren();

			m_inside = new UGUI_PlayerProfileRankTooltip();
			addChild(m_inside);
			addWeight(m_inside, 1);
			m_dirty = true;
		}

		public override void commitProperties()
		{
			base.commitProperties();

			if (m_dirty && m_inside != null && m_inside.m_label_middle != null)
			{
				m_dirty = false;
				if (m_playerRank != null)
				{
					m_inside.m_label_middle.text = m_playerRank;
				}
				if (m_regionName != null)
				{
					m_inside.m_label_bottom.text = Model.Common.GetText("player.profile.rank.tooltip.bottom", null).Replace("{region}", m_regionName);
				}
			}
		}
	}
}
