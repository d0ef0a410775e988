/*
 * Runs one shared stack of game states. States are registered once per type; transitions are
 * queued as commands and applied in order at the start of update, and the state on top of the
 * stack is the current one whose update hook runs each call. Pushing freezes the previous top and
 * may hide states below it; popping finishes the top, unhides what it hid and unfreezes the new
 * top. setState skips the queue and pushes at once, while dispatchTransition and
 * dispatchPermanentTransition only enqueue. The debug callback sees each applied command together
 * with the live stack and queue.
 */
using System.Collections.Generic;
using System.Text;
using System;

namespace SimpleStateMachine
{
    public class StateMachine
    {
        public enum ECommandMode
        {
            SET,
            PUSH,
            POP,
        };

        /// <summary>
        /// One queued transition; destination is null for a POP that removes only the top state.
        /// </summary>
        public class Command
        {
            public State destination;
            public ECommandMode mode;
            public StartParameter parameter;
            public bool permanent;

            public override string ToString()
            {
                return string.Format("[command mode: {0} destination: {1} permanent: <color=brown>{2}</color>]", mode, destination, permanent);
            }
        }

        public bool m_enabled = true;
        public bool isDebugOn;        

        /// <summary>
        /// One registered instance per concrete type; addState with a type already present replaces
        /// the earlier instance.
        /// </summary>
        private Dictionary<Type, State> m_states = new Dictionary<Type, State>();
        /// <summary>
        /// First-in, first-out queue of pending transitions, drained by eatCommands.
        /// </summary>
        private List<Command> m_commands = new List<Command>();
        /// <summary>
        /// Bottom of the stack at index 0, current state last. A state appears at most once,
        /// because pushState moves an existing entry instead of adding it again.
        /// </summary>
        private List<State> m_stackedStates = new List<State>();

        private static StateMachine m_instance;


        private StateMachine()
        {
        }

        /// <summary>
        /// Lazily creates the one shared instance on first access; the constructor is private, so
        /// every caller gets this object.
        /// </summary>
        public static StateMachine Get
        {
            get
            {
                if (m_instance == null) m_instance = new StateMachine();
                return m_instance;
            }
        }

        /// <summary>
        /// Appends the stack from bottom to top after the message; ignoreDebug forces output even
        /// when isDebugOn is false.
        /// </summary>
        private void debugLog(string s, bool ignoreDebug = false)
        {
            if (isDebugOn || ignoreDebug)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("[StateMachine] " + s + "\n\nstates stack:");
                for (int i = 0; i < m_stackedStates.Count; ++i)
                {
                    sb.Append("\n" + m_stackedStates[i]);
                }
                sb.Append("\n\n");
                UnityEngine.Debug.Log(sb.ToString());
            }
        }        

        /// <summary>
        /// Pops the top repeatedly until the stack is empty. Each pop finishes the top and
        /// unfreezes the state below it before that state is popped in turn.
        /// </summary>
        public void popAll()
        {
            while (m_stackedStates.Count > 0) popState(null);
        }

        // adds new state so it can be set
        public void addState(State state)
        {
            // Gives the state its back reference before it can be pushed.
            state.m_state_machine = this;
            m_states[state.GetType()] = state;
        }


        /// <summary>
        /// Pushes immediately instead of queuing, with the same move-to-top rules as a PUSH
        /// command. An unregistered type is ignored and logged only when debugging is on.
        /// </summary>
        public void setState(Type destinedStateType, StartParameter parameter)
        {
            State destination;
            if (!m_states.TryGetValue(destinedStateType, out destination))
            {
                debugLog("there's no such state: " + destinedStateType);
                return;
            }
            pushState(destination, parameter);
        }

        public int numPendingCommands()
        {
            return m_commands.Count;
        }
        /// <summary>
        /// Called after each command is applied, with the state that was current before it and the
        /// live stack and queue, not copies.
        /// </summary>
        public delegate void OnCommand(Command transition, State from, List<State> stackedStates, List<Command> commands);
        public OnCommand m_callbackDebug;
        // adds transition to state queue, destination is null for pop commands
        public void dispatchTransition(Type destinedStateType, ECommandMode transitionMode, StartParameter parameter = null, bool permanent = false)
        {
            if (transitionMode == ECommandMode.POP && destinedStateType == null && getCurrentState() != null && getCurrentState().GetType() == typeof(GameStates.ChooseRegion))
            {
                var st = new System.Diagnostics.StackTrace();
                Log.Error("AAAAAAAA !");
            }

            State destination = null;
            // An unregistered type is always logged and the command dropped. A null type passes
            // through: for POP it means pop the top one, and for PUSH or SET it ends in an
            // exception from pushState when the command runs.
            if (destinedStateType != null && !m_states.TryGetValue(destinedStateType, out destination))
            {
                debugLog("there's no such state: " + destinedStateType, true);
                return;
            }

            // beforePrevStateFinish runs on the destination when the PUSH is queued, not when it
            // is applied, so at this point the current state is still unchanged.
            if (destination != null && transitionMode == ECommandMode.PUSH)
            {
                destination.beforePrevStateFinish();
            }

            var cmd = new Command();
            cmd.destination = destination;
            cmd.mode = transitionMode;
            cmd.parameter = parameter;
            cmd.permanent = permanent;
            if (isDebugOn)
                debugLog("dispatch transition command: " + cmd);
            m_commands.Add(cmd);
        }

        public void dispatchPermanentTransition(Type destinedStateType, ECommandMode transitionMode, StartParameter parameter = null)
        {
            dispatchTransition(destinedStateType, transitionMode, parameter, true);
        }

        public bool isEmptyCommandsQueue()
        {
            return m_commands.Count == 0;
        }

        /// <summary>
        /// Makes state the top of the stack. Example: with [A, B, C], pushing A gives [B, C, A],
        /// freezes C, hides below A, and then either restarts A with the new parameter or only
        /// unfreezes it. Pushing a new D instead gives [A, B, C, D], freezes C and starts D.
        /// </summary>
        private void pushState(State state, StartParameter parameter)
        {
            if (isDebugOn) debugLog("[pushState: " + state.ToString());

            if (state == null)
            {
                throw new Exception("Pushed state is null!");
            }
            // if already in list
            int alreadyInListIndex = m_stackedStates.FindIndex((s) => s == state);
            if (alreadyInListIndex > -1)                
            {
                // no need to do anything if state is already topmost
                if (alreadyInListIndex == m_stackedStates.Count - 1)
                {
                    if (isDebugOn)
                        Log.Info("State is already top: " + state.ToString());
                    return;
                }
                
                // remove it
                m_stackedStates.RemoveAt(alreadyInListIndex);

                // freeze topmost state (if exists)
                if (m_stackedStates.Count > 0)
                {
                    if (isDebugOn) Log.Info("Freezing topmost state: " + m_stackedStates[m_stackedStates.Count - 1].ToString());
                    freezeState(m_stackedStates[m_stackedStates.Count - 1]);
                }

                // move to top
                m_stackedStates.Add(state);
                // A moved state may have been hidden by a state above it; it is shown again before
                // it hides its own ancestors.
                if (state.m_isHidden)
                {
                    state.unhide();
                    state.m_isHidden = false;
                }

                hideAncestors(m_stackedStates.Count - 1);

                // A non-null parameter means a full finish and start; null keeps the state as it
                // was and only unfreezes it.
                if (parameter != null)
                {
                    if (isDebugOn) Log.Info("Restarting state: " + state.ToString());
                    restartState(state, parameter);
                }
                else
                {
                    if (isDebugOn) Log.Info("Unfreezing state: " + state.ToString());
                    unfreezeState(state);
                }
            }
            else
            {
                // freeze topmost
                if (m_stackedStates.Count > 0)
                {
                    if (isDebugOn) Log.Info("Freezing topmost state: " + m_stackedStates[m_stackedStates.Count - 1].ToString());
                    freezeState(m_stackedStates[m_stackedStates.Count - 1]);
                }

                // add to top
                m_stackedStates.Add(state);

                hideAncestors(m_stackedStates.Count - 1);

                if (isDebugOn) debugLog("Starting new topmost state: " + m_stackedStates[m_stackedStates.Count - 1].ToString());
                startState(state, parameter);
            }
        }

        private void freezeState(State state)
        {
            state.internalState = State.EInternalState.FROZEN;
            state.freeze();
        }
        private void unfreezeState(State state)
        {
            state.internalState = State.EInternalState.ACTIVE;
            state.unfreeze();
        }
        private void restartState(State state, StartParameter parameter)
        {
            // Remembers whether the state was frozen, because startState sets it ACTIVE. A state
            // that was frozen then also gets its unfreeze hook, keeping its freeze and unfreeze
            // calls paired.
            var internalState = state.internalState;
            finishState(state);
            startState(state, parameter);

            //restore internal state
            if (internalState == SimpleStateMachine.State.EInternalState.FROZEN)
                unfreezeState(state);
        }
        private void startState(State state, StartParameter parameter)
        {
            state.internalState = State.EInternalState.ACTIVE;
            state.start(parameter);
        }
        private void finishState(State state)
        {

            state.internalState = State.EInternalState.FINISHED;
            state.finish();
        }

        /// <summary>
        /// If the state at index hides ancestors, walks down from index - 1 showing each state. It
        /// stops after the first state that hides its own ancestors, since the states below that
        /// one stay hidden by it.
        /// </summary>
        private void unhideAncestors(int index)
        {
            if (m_stackedStates[index].m_hideAncestors)
            {
                for (int i = index - 1; i >= 0; --i)
                {
                    m_stackedStates[i].unhide();                    
                    m_stackedStates[i].m_isHidden = false;

                    if (m_stackedStates[i].m_hideAncestors)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// If the state at index hides ancestors, hides states downward from index - 1 and stops
        /// after the first one that also hides ancestors, because that state already keeps
        /// everything below it hidden. Example: in [A, B(hides), C, D(hides)] with D on top, C and
        /// B are hidden and A is left as B set it.
        /// </summary>
        private void hideAncestors(int index)
        {
            if (m_stackedStates[index].m_hideAncestors)
            {
                for (int i = index - 1; i >= 0; --i)
                {
                    m_stackedStates[i].hide();
                    m_stackedStates[i].m_isHidden = true;

                    if (m_stackedStates[i].m_hideAncestors)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// With null, removes and finishes the top state and unfreezes the new top; on an empty
        /// stack nothing happens. With a state, finishes every state above it from the top down,
        /// unfreezing each frozen one first so its freeze stays paired, then unfreezes the target.
        /// The bottom state is never removed on this path, so a target not in the stack leaves only
        /// the bottom state.
        /// </summary>
        private void popState(State state)
        {
            if (isDebugOn) debugLog("poping state: " + state);

            if (state == null)
            {
                if (m_stackedStates.Count > 0)
                {   
                    int lastIndex = m_stackedStates.Count - 1;
                    State topmost = m_stackedStates[lastIndex];

                    // Unhides before removing, since unhideAncestors reads the flag of the state
                    // at lastIndex.
                    unhideAncestors(lastIndex);
                    m_stackedStates.RemoveAt(lastIndex);
                    finishState(topmost);

                    if (isDebugOn) debugLog("removed topmost state: " + topmost);
                }

                // unfreeze previous
                if (m_stackedStates.Count > 0)
                {
                    // unfreezeState runs on the new top whatever its current internal state.
                    unfreezeState(m_stackedStates[m_stackedStates.Count - 1]);

                    if (isDebugOn) debugLog("unfreezed previous state: " + m_stackedStates[m_stackedStates.Count - 1]);
                }
            }
            else
            {   
                while (m_stackedStates.Count > 1)
                {
                    int lastIndex = m_stackedStates.Count - 1;


                    State current = m_stackedStates[lastIndex];

                    if (state == current)
                    {
                        if (current.isFrozen())
                        {
                            unfreezeState(current);
                        }

                        if (isDebugOn) debugLog("unfreezed previous state: " + current);
                        return;
                    }
                    else
                    {           
                        if (isDebugOn) debugLog("removing current state: " + current);

                        unhideAncestors(lastIndex);
                        m_stackedStates.RemoveAt(lastIndex);

                        if (current.isFrozen())
                        {
                            unfreezeState(current);
                        }
                        finishState(current);                        
                    }
                }                

                // The loop stops at the last state without looking at it, so a state reached at
                // the bottom of the stack is unfrozen here.
                if (m_stackedStates.Count == 1 && m_stackedStates[0] == state && state.isFrozen())
                {
                    unfreezeState(state);
                }
            }
        }

        // gets actual state which is runned
        public State getCurrentState()
        {
            if (m_stackedStates.Count > 0)
                return m_stackedStates[m_stackedStates.Count - 1];
            return null;
        }

        public void update()
        {
            // When disabled, neither queued commands nor the current state's update run; commands
            // stay queued.
            if (!m_enabled) return;

            // Queued transitions are applied first, so the update below runs on the state they
            // leave on top.
            eatCommands();

            if (getCurrentState() != null)
            {
                getCurrentState().update();
            }
            else if (isDebugOn)
            {
                debugLog("empty state!");
            }
        }

        /// <summary>
        /// Applies queued transitions now without calling the current state's update.
        /// </summary>
        public void forceEatCommands()
        {
            if (!m_enabled) return;
            eatCommands();
        }

        private void eatCommands()
        {
            int i = 0;
            // i stays 0: each pass removes the head. Commands queued by state hooks during this
            // loop are appended and applied in the same call, so the queue is empty when it
            // returns.
            while (i < m_commands.Count)
            {
                Command improved = m_commands[i];
                State from = getCurrentState();
                if (isDebugOn) debugLog("eating command: " + improved);
                m_commands.RemoveAt(i);
                switch (improved.mode)
                {
                    // SET replaces only the top. Example: [A, B] with SET C gives [A, C]; B is
                    // finished, and A is unfrozen by the pop and then frozen again by the push.
                    case ECommandMode.SET:
                        popState(null);
                        pushState(improved.destination, improved.parameter);
                        break;

                    case ECommandMode.PUSH:
                        pushState(improved.destination, improved.parameter);
                        break;

                    // POP with a null destination removes the top; with a state, it pops down to
                    // that state.
                    case ECommandMode.POP:
                        popState(improved.destination);
                        break;
                }
                if (m_callbackDebug != null)
                {
                    m_callbackDebug(improved, from, m_stackedStates, m_commands);
                }
            }
        }
    }
}
