/*
 * Holds an ok panel and a failed panel in one relative layout with no positioning rules; the
 * requirements widget hides one of them per entry.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_RequirementIndicator : UGUI_RelativeLayout
	{
		public UGUI_RequirementOkIndicator m_requirement_ok;

		public UGUI_RequirementFailedIndicator m_requirement_failed;

		public override void createChildren()
		{
			base.createChildren();
			this.decorateMe();
			// Every indicator gets both panels.
			this.m_requirement_ok = new UGUI_RequirementOkIndicator();
			this.addChild(this.m_requirement_ok);
			this.m_requirement_ok.m_name = "m_requirement_ok";
			this.m_requirement_failed = new UGUI_RequirementFailedIndicator();
			this.addChild(this.m_requirement_failed);
			this.m_requirement_failed.m_name = "m_requirement_failed";
		}

		private void decorateMe()
		{
		}
	}
}
