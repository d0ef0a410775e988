/*
 * Drives one weapon-upgrade requirement row. Setting requirement fills the attribute and
 * minimum-value labels and switches the met and unmet visuals. A click on the row's button reports
 * the current requirement's field to m_buttonListener.
 */
using UnityEngine;
using UnityEngine.UI;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;

namespace Gui
{
	public class ViewWeaponUpgrade : ViewBase<ViewConnectorWeaponUpgrade>
	{
		public delegate void OnClickUpgrade(StartNewQuest.ReqField field);
		public OnClickUpgrade m_buttonListener = null;
		StartNewQuest.RequirementsMet m_requirement;
		public ViewWeaponUpgrade(ViewConnectorWeaponUpgrade vcwu)
			: base(vcwu)
		{
			connector.button.onClick.AddListener(onClickUpgrade);
		}

		/// <summary>
		/// Does nothing until a listener is assigned; ViewStartQuest sets one for each row.
		/// </summary>
		private void onClickUpgrade()
		{
			if (m_buttonListener != null)
			{
				m_buttonListener(m_requirement.reqField);
			}
		}

		public StartNewQuest.RequirementsMet requirement
		{
			get
			{
				return m_requirement;
			}
			set
			{
				m_requirement = value;
				connector.attribute.text = m_requirement.text;
				// Shows the condition's minimum, or "0" when it has none; for example, Min 3 reads
				// "3".
				connector.value.text = m_requirement.reqField.cond.Min != null ? m_requirement.reqField.cond.Min.ToString() : "0";

				// A met requirement shows the check mark, while an unmet one shows the warning and
				// the upgrade button.
				connector.imageUpgradeWarning.gameObject.SetActive(!m_requirement.met);
				connector.ok.gameObject.SetActive(m_requirement.met);
				connector.button.gameObject.SetActive(! m_requirement.met);
			}
		}
	}
}
