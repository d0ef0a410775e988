using System.Collections.Generic;
using SimpleStateMachine;
using Xunit;

namespace GameClient.Tests
{
	[Collection("one game")]
	public class StateMachineTests : System.IDisposable
	{
		public class Recorded : State
		{
			public static List<string> log = new List<string>();
			void note(string what) { log.Add(GetType().Name + "." + what); }
			public override void start(StartParameter parameter) { note("start"); }
			public override void update() { note("update"); }
			public override void finish() { note("finish"); }
			public override void freeze() { note("freeze"); }
			public override void unfreeze() { note("unfreeze"); }
			public override void hide() { note("hide"); }
			public override void unhide() { note("unhide"); }
		}
		public class A : Recorded { }
		public class B : Recorded { }
		public class C : Recorded { public C() { m_hideAncestors = false; } }

		StateMachine machine;
		A a = new A();
		B b = new B();
		C c = new C();

		public StateMachineTests()
		{
			machine = StateMachine.Get;
			machine.forceEatCommands();
			machine.popAll();
			machine.addState(a);
			machine.addState(b);
			machine.addState(c);
			Recorded.log.Clear();
		}

		public void Dispose()
		{
			machine.forceEatCommands();
			machine.popAll();
		}

		[Fact]
		public void PushFreezesAndHidesTheTopAndPopBringsItBack()
		{
			machine.dispatchTransition(typeof(A), StateMachine.ECommandMode.PUSH);
			machine.dispatchTransition(typeof(B), StateMachine.ECommandMode.PUSH);
			machine.forceEatCommands();

			Assert.Same(b, machine.getCurrentState());
			Assert.True(a.isFrozen());
			Assert.True(a.m_isHidden);
			Assert.Equal(new[] { "A.start", "A.freeze", "A.hide", "B.start" }, Recorded.log);

			Recorded.log.Clear();
			machine.dispatchTransition(null, StateMachine.ECommandMode.POP);
			machine.update();

			Assert.Same(a, machine.getCurrentState());
			Assert.Equal(State.EInternalState.FINISHED, b.internalState);
			Assert.False(a.m_isHidden);
			Assert.Equal(new[] { "A.unhide", "B.finish", "A.unfreeze", "A.update" }, Recorded.log);
		}

		[Fact]
		public void AStateThatKeepsItsAncestorsLeavesThemShownAndQueuedCommandsWaitForUpdate()
		{
			machine.setState(typeof(A), null);
			machine.dispatchPermanentTransition(typeof(C), StateMachine.ECommandMode.PUSH);

			Assert.Same(a, machine.getCurrentState());
			Assert.Equal(1, machine.numPendingCommands());

			machine.forceEatCommands();

			Assert.Same(c, machine.getCurrentState());
			Assert.True(a.isFrozen());
			Assert.False(a.m_isHidden);
			Assert.True(machine.isEmptyCommandsQueue());
		}

		[Fact]
		public void PopUntilFinishesTheStatesAboveAndUnfreezesTheTargetEvenAtTheBottom()
		{
			machine.setState(typeof(A), null);
			machine.setState(typeof(B), null);
			machine.setState(typeof(C), null);
			Recorded.log.Clear();

			machine.dispatchTransition(typeof(A), StateMachine.ECommandMode.POP);
			machine.forceEatCommands();

			Assert.Same(a, machine.getCurrentState());
			Assert.Equal(State.EInternalState.ACTIVE, a.internalState);
			Assert.Equal(State.EInternalState.FINISHED, b.internalState);
			Assert.Equal(State.EInternalState.FINISHED, c.internalState);
		}

		[Fact]
		public void SetReplacesOnlyTheTopAndPushingAStackedStateMovesItUp()
		{
			machine.setState(typeof(A), null);
			machine.setState(typeof(B), null);
			machine.dispatchTransition(typeof(C), StateMachine.ECommandMode.SET);
			machine.forceEatCommands();

			Assert.Same(c, machine.getCurrentState());
			Assert.Equal(State.EInternalState.FINISHED, b.internalState);
			Assert.True(a.isFrozen());

			Recorded.log.Clear();
			machine.dispatchTransition(typeof(A), StateMachine.ECommandMode.PUSH, new StartParameter());
			machine.forceEatCommands();

			Assert.Same(a, machine.getCurrentState());
			Assert.Equal(new[] { "C.freeze", "C.hide", "A.finish", "A.start", "A.unfreeze" }, Recorded.log);
			Assert.Equal(State.EInternalState.ACTIVE, a.internalState);
		}

		[Fact]
		public void PushingAStackedStateThatIsHiddenShowsItAgainOnTop()
		{
			machine.dispatchTransition(typeof(A), StateMachine.ECommandMode.PUSH);
			machine.dispatchTransition(typeof(B), StateMachine.ECommandMode.PUSH);
			machine.dispatchTransition(typeof(A), StateMachine.ECommandMode.PUSH);
			machine.forceEatCommands();

			Assert.Same(a, machine.getCurrentState());
			Assert.False(a.m_isHidden);
			Assert.True(b.m_isHidden);
			Assert.Contains("A.unhide", Recorded.log);
		}
	}
}
