/*
 * Tutorial step that waits until the player has an equipment buff of the given type active, then
 * restores normal game speed and input when it finishes. update must run for the condition to be
 * latched, and once it is true it stays true.
 */
using ClientConnection;
using GameStates;
using Model;
using EnumTypes = ClientConnection.EnumTypes;

namespace Tutorial
{
	public class ForceUseBuffTutorialAction : TutorialAction
	{
		private EnumTypes.EquipmentBuffType m_buffType;
		private bool m_finishCondition;

		public ForceUseBuffTutorialAction(AbstractPlayLocationState state, EnumTypes.EquipmentBuffType buffType)
		{
			m_buffType = buffType;
			m_finishCondition = false;
		}

		public override void start()
		{
		}

		public override void update()
		{
			if ( Player.Get.equipmentBuffs.isBuffTypeActive(m_buffType) )
			{
				m_finishCondition = true;
			}
		}

		public override void finish()
		{
			unpauseGame();
			unblockInput();
		}

		public override bool finishCondition()
		{
			return m_finishCondition;
		}
	}

}
