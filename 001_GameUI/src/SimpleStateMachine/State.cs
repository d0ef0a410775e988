/*
 * Base class for states run by StateMachine: the machine calls the abstract hooks and sets
 * internalState and m_isHidden around them, while m_hideAncestors decides whether putting this
 * state on top hides the states beneath it.
 */
namespace SimpleStateMachine
{
	public abstract class State
	{
		public enum EInternalState
		{
			FINISHED,
			ACTIVE,
			FROZEN
		}
		public StateMachine m_state_machine;
		public string name = System.String.Empty;

		public bool m_hideAncestors = true;

		public EInternalState internalState;
		public bool m_isHidden;

		public abstract void start(StartParameter parameter);
		public abstract void update();
		public abstract void finish();
		public abstract void freeze();
		public abstract void unfreeze();
		public abstract void hide();
		public abstract void unhide();

		public bool isFrozen()
		{
			return internalState == EInternalState.FROZEN;
		}

		public virtual void beforePrevStateFinish()
		{
		}

		public override string ToString()
		{
			return "<color=orange>" + GetType().Name + "</color>";
		}
	};
}
