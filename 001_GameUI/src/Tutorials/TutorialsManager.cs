/*
 * Runs server-defined tutorials one at a time, driven by update once per frame. Tutorials and
 * their stored states come from the server. The manager starts the first tutorial in m_tutorials
 * that canBeStarted accepts, then walks its steps and each step's actions in order by asking the
 * operator registered for each action type to test it. Start, step, finish, fail and reset are
 * reported back through Network queries. The shared TutorialContext carries the current tutorial
 * and indices between frames, and starting raises two lock counters that finishing or failing
 * lowers again.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientConnection;
using Gui;


namespace Tutorials
{
    public class TutorialsManager
    {
        /// <summary>
        /// Per-tutorial progress, either from the server reply or created locally; only
        /// accomplished is read when deciding a start.
        /// </summary>
        public class TutorialState
        {
            public string name;     // xml id of tutorial
            public bool accomplished = false;
            public int skipped = 0;
            public int timestamp;
            public bool skippedInCurrentSession = false;
        }

        /// <summary>
        /// Keyed by tutorial name; canBeStarted adds default entries for names it does not find.
        /// </summary>
        public Dictionary<string, TutorialState> m_states = new Dictionary<string, TutorialState>();
	    public Dictionary<string, ClientConnection.Tutorial> m_tutorials = new Dictionary<string, ClientConnection.Tutorial>();

        /// <summary>
        /// One operator instance per action type, reused across all tutorials and steps, so an
        /// operator keeps its per-step fields until endStep.
        /// </summary>
        private Dictionary<ClientConnection.EnumTypes.ETutorialActionType, TutorialActionOperator> m_operators = new Dictionary<ClientConnection.EnumTypes.ETutorialActionType, TutorialActionOperator>();

        private TutorialContext m_context = new TutorialContext();

        /// <summary>
        /// Set by resetAll and consumed by the next update that finds a non-empty state table.
        /// </summary>
        private bool m_resetTutorials = false;

        /// <summary>
        /// False from import until the server's state reply arrives; no tutorial starts meanwhile.
        /// </summary>
        private bool m_statesLoaded = false;

        /// <summary>
        /// Step state lists may separate names with spaces or commas.
        /// </summary>
        private char[] SEPARATORS = new char[] { ' ', ',' };

	    public TutorialsManager()
	    {
            // With false, ActionTooltipWindow writes no error text and no log lines.
            bool debug = false;

            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.WAIT_FOR, new ActionWaitFor());
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.PLAY, new ActionPlayLocation());
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.PAUSE, new ActionPauseGame());
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.MASK_GUI, new ActionMaskGUI(debug));
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.DELAY, new ActionDelay());
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.TOOLTIP, new ActionTooltip(debug));
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.TOOLTIP_WINDOW, new ActionTooltipWindow(debug));            
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.WAIT_FOR_TAP, new ActionWaitForTap());
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.GIVE, new ActionGive());
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.TUTOR, new ActionTutor());
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.BLOCK_INPUT, new ActionBlockInput(debug));
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.SHOW_ANIM, new ActionShowAnim());
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.SPECIAL, new ActionSpecial(debug));                              
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.HIDE_BARS, new ActionHideBars(debug));
            m_operators.Add(ClientConnection.EnumTypes.ETutorialActionType.TOOLTIP_ARROW, new ActionTooltipArrow(debug));
        }

        /// <summary>
        /// An action type with no registered operator never passes, so a step holds at that action
        /// and a start or fail condition containing it never matches.
        /// </summary>
        private bool testActionWithOperators(ClientConnection.TutorialAction action)
        {
            TutorialActionOperator operat;
            if (m_operators.TryGetValue((ClientConnection.EnumTypes.ETutorialActionType)action.type, out operat))
            {
                return operat.test(action, m_context);
            }
            return false;
        }

        /// <summary>
        /// Add throws on duplicate tutorial names from the server. States are cleared until the
        /// async reply arrives, so no tutorial starts during that gap.
        /// </summary>
        public void importTutorialsFromServer(ClientConnection.Tutorial[] tutorials)
        {
            m_tutorials.Clear();
            if (tutorials != null)
            {
                for (var i = 0; i < tutorials.Length; i++)
                {
                    m_tutorials.Add(tutorials[i].name, tutorials[i]);
                }
            }

            m_states.Clear();
            m_statesLoaded = false;
            Network.AskQuery(new ClientConnection.MessageRequestStateOfTutorials(onStateResponse));
        }

        /// <summary>
        /// Rebuilds the table from scratch; Add throws if the reply names a tutorial twice, and
        /// default entries made locally are dropped.
        /// </summary>
        private void onStateResponse(ResponseStateOfTutorials response)
        {
            m_states.Clear();
            if (response.accomplished != null)
            {
                for (var i = 0; i < response.accomplished.Length; i++)
                {
                    m_states.Add(response.accomplished[i].name, new TutorialState
                    {
                        name = response.accomplished[i].name,
                        accomplished = response.accomplished[i].accomplished,
                        skipped = response.accomplished[i].skipped,
                        timestamp = response.accomplished[i].recentChange,
                        skippedInCurrentSession = false
                    });
                }
            }
            m_statesLoaded = true;
        }

	    /// <summary>
	    /// The order matters: refresh the context attributes, let every operator update so tooltips
	    /// follow their windows, start a tutorial if none runs, then test the fail condition before
	    /// advancing, so a matching fail ends the tutorial before its next action runs.
	    /// </summary>
	    public void update()
	    {
            if (Model.GameContext.Get.tutorialsOff) return;

            // Resets are sent once per stored state, and only once states exist, so a request made
            // before the server reply waits for it.
            if (m_resetTutorials)
            {
                if (m_states.Count > 0)
                {
                    m_resetTutorials = false;
                    foreach (var item in m_states) 
                    {
                        notifyTutorialReset(item.Key);
                    }
                }
            }

            m_context.update();
            foreach (var item in m_operators)
            {
                item.Value.update(m_context);
            }
            if (string.IsNullOrEmpty(m_context.current))
            {
                startNewTutorial();
            }
            // Checked again because startNewTutorial may have set current this frame, letting its
            // first step run at once.
            if (!string.IsNullOrEmpty(m_context.current))
            {
                var tutorial = m_tutorials[m_context.current];
                if (testFail(tutorial))
                {
                    failCurrentTutorial();
                }
                else
                {
                    updateCurrentTutorial(tutorial);
                    // Finishing happens in the frame the last step completes; a tutorial with no
                    // steps finishes in the frame it starts, since 0 >= 0.
                    if (m_context.stepIndex >= tutorial.steps.Length) finishCurrentTutorial();
                }
            }
        }

        /// <summary>
        /// Builds the debug view on first use and fills it with the tutorial name, step n/count,
        /// action n/count and description, tutorial count and any error text; indices out of range
        /// show "null" for the action.
        /// </summary>
        private void showTutorialDebug()
        {
            if (m_viewDebug == null)
            {
                m_viewDebug = new ViewTutorialDebug();
            }
            string currentStr = "null";
            int stepsCount = 0;
            int actionsCount = 0;
            string actionStr = "null";
            if (!string.IsNullOrEmpty(m_context.current))
            {
                currentStr = m_context.current;
                ClientConnection.Tutorial tutorial;
                if (m_tutorials.TryGetValue(m_context.current, out tutorial))
                {
                    stepsCount = tutorial.steps.Length;
                    if (m_context.stepIndex >= 0 && m_context.stepIndex < tutorial.steps.Length)
                    {
                        var step = tutorial.steps[m_context.stepIndex];
                        actionsCount = step.actions != null ? step.actions.Length : 0;
                        if (m_context.actionIndex >= 0 && m_context.actionIndex < actionsCount)
                        {
                            var action = step.actions[m_context.actionIndex];
                            actionStr = m_context.describeAction(action);
                        }
                    }
                }
            }
            m_viewDebug.text = "tutorial: " + currentStr + 
                "\nstep: " + m_context.stepIndex + "/" + stepsCount +
                "\naction: " + m_context.actionIndex + "/" + actionsCount +
                "\n" + actionStr +
                "\n all tuts: " + m_tutorials.Count.ToString() +
                (string.IsNullOrEmpty(m_context.errorStatus) ? string.Empty : "\nerr: " + m_context.errorStatus);
        }

        /// <summary>
        /// Nothing starts while an invasive notification is waiting, while game state commands are
        /// queued, while doNotStartTutorial is set, or before server states are loaded.
        /// </summary>
        private void startNewTutorial()
        {
            if (InvasiveNotifications.InvasiveNotificationsQueue.Get.needToShowNotification())
            {
                return;
            }

            if (!Model.GameContext.Get.gameStates.isEmptyCommandsQueue() || Model.GameContext.Get.doNotStartTutorial || !m_statesLoaded)
            {
                return;
            }

            // Only the first accepted tutorial in dictionary enumeration order starts; the others
            // are tried again on later frames.
            foreach (var item in m_tutorials)
            {
                if (canBeStarted(item.Key))
                {
                    startTutorial(item.Key);
                    break;
                }
            }
        }

        /// <summary>
        /// An empty state accepts any game state; otherwise the game state name must equal one
        /// entry, so "map, hub" matches "hub" but not "hub2".
        /// </summary>
        private bool isStepStateFulfilled(ClientConnection.TutorialStep step)
        {
            if (string.IsNullOrEmpty(step.state))
            {
                return true;
            }
            var attrState = m_context.getAttributeValue(TutorialContext.PLAYER_STATE);
            var states = step.state.Split(SEPARATORS);
            for (var i = 0; i < states.Length; i++)
            {
                if (states[i] == attrState) return true;
            }
            return false;
        }

        /// <summary>
        /// Adds a default state for unknown names as a side effect. An accomplished tutorial can
        /// start again only when restartable is explicitly true. The start step must then match the
        /// game state and every start action must pass, with testing stopped at the first failure.
        /// </summary>
        private bool canBeStarted(string name)
        {
            TutorialState state;
            if (!m_states.TryGetValue(name, out state))
            {
                state = new TutorialState()
                {
                    name = name,
                    accomplished = false,
                    skipped = 0,
                    timestamp = 0, 
                    skippedInCurrentSession = false
                };
                m_states.Add(name, state);
            }

            ClientConnection.Tutorial tutorial;
            if (!m_tutorials.TryGetValue(name, out tutorial))
            {
                return false;
            }

            if (state.accomplished)
            {
                if (!tutorial.restartable.HasValue || !tutorial.restartable.Value)
                {
                    return false;
                }
            }
            if (!isStepStateFulfilled(tutorial.start)) return false;
            if (tutorial.start.actions != null)
            {
                for (var i = 0; i < tutorial.start.actions.Length; i++)
                {
                    if (!testActionWithOperators(tutorial.start.actions[i])) return false; 
                }
			}
            return true;
	    }

        private void startTutorial(string name)
        {
            m_context.startTutorial(name);

            notifyAboutStart(m_context.current);

            // Each start raises both counters once and each finish or fail lowers them once,
            // holding notifications and automatic popups back while a tutorial runs.
            InvasiveNotifications.InvasiveNotificationsQueue.Get.notificationLock += 1;
            Model.GameContext.Get.lockPopupsAutoDisplay += 1;
        }

	    public void increaseIntAttribute(string name, int value)
	    {
            m_context.increaseIntAttribute(name, value);
	    }

        public void setIntAttribute(string name, int value)
        {
            m_context.setIntAttribute(name, value);
        }

        public void setStringAttribute(string name, string value)
        {
            m_context.setAttribute(name, value);
        }
 
	    /// <summary>
	    /// With no fail step the tutorial never fails; otherwise it fails when the fail step's
	    /// state matches and all its actions pass, so a fail step without actions fires as soon as
	    /// its state matches.
	    /// </summary>
	    private bool testFail(ClientConnection.Tutorial tutorial)
	    {
			if (tutorial.fail == null) return false;
			if (!isStepStateFulfilled(tutorial.fail)) return false;
			if (tutorial.fail.actions != null) 
			{
				for (var i = 0; i < tutorial.fail.actions.Length; i++)
				{
                    if (!testActionWithOperators(tutorial.fail.actions[i])) return false; 
				}
			}
            return true;
	    }

        private  ViewTutorialDebug m_viewDebug;

        /// <summary>
        /// Runs as many actions of the step as pass in one frame and resumes at actionIndex next
        /// frame: with actions A, B and C where B fails, frame one passes A and stops with
        /// actionIndex 1, and frame two tests B again without retesting A. The step state is
        /// checked only before the first action. When all actions pass, the 1-based step number is
        /// sent, every operator's endStep runs and the indices move to the next step's first
        /// action.
        /// </summary>
        private void updateCurrentTutorial(ClientConnection.Tutorial tutorial)
        {
            if (m_context.stepIndex < tutorial.steps.Length)
            {
                var step = tutorial.steps[m_context.stepIndex];
                if (m_context.actionIndex == 0)
                {
                    if (!isStepStateFulfilled(step))
                    {
                        return;
                    }
                }
                int stepCount = step.actions != null ? step.actions.Length : 0;

                while (m_context.actionIndex < stepCount)
				{
                    // Set before the test so the context names the action under test; cleared once
                    // the step ends.
                    m_context.action = step.actions[m_context.actionIndex];
                    if (!testActionWithOperators(step.actions[m_context.actionIndex])) return;
                    m_context.actionIndex++;
				}
				notifyTutorialStep(m_context.current, m_context.stepIndex + 1);
                cleanupAfterStep();
                m_context.stepIndex++;
                m_context.actionIndex = 0;
                m_context.action = null;
            }
        }

        /// <summary>
        /// Runs endStep on every operator, not only those the step used, so each disposes whatever
        /// views it still holds.
        /// </summary>
        public void cleanupAfterStep()
        {
            foreach (var item in m_operators)
            {
                item.Value.endStep(m_context);
            }
        }

        /// <summary>
        /// current is cleared only after notifying, because the fail message reads
        /// m_context.current.
        /// </summary>
        private void failCurrentTutorial()
        {
            cleanupAfterStep();

            notifyTutorialFailed(m_context.current);
            m_context.current = null;
            m_context.action = null;
            InvasiveNotifications.InvasiveNotificationsQueue.Get.notificationLock -= 1;
            Model.GameContext.Get.lockPopupsAutoDisplay -= 1;
        }

        private void finishCurrentTutorial()
        {
            cleanupAfterStep();

            // A server reply may have replaced the state table since the start, so a missing
            // entry is created here.
            TutorialState state;
            if (!m_states.TryGetValue(m_context.current, out state))
            {
                state = new TutorialState() { name = m_context.current };
                m_states.Add(m_context.current, state);
            }
            // Marking it accomplished locally lets canBeStarted refuse it at once, unless it is
            // restartable.
            state.accomplished = true;
            state.timestamp = BasicTypes.TimeStamp.getNowUTS();

            notifyTutorialFinished(m_context.current);
            m_context.current = null;
            m_context.action = null;
            InvasiveNotifications.InvasiveNotificationsQueue.Get.notificationLock -= 1;
            Model.GameContext.Get.lockPopupsAutoDisplay -= 1;
        }

        /// <summary>
        /// Sends the context's current name, so it must follow m_context.startTutorial.
        /// </summary>
        private void notifyAboutStart(string current)
        {
            Network.AskQuery(new ClientConnection.MessageRequestUpdateTutorial(m_context.current, ClientConnection.EnumTypes.ETutorialUpdate.START, 0));
        }

        private void notifyTutorialFailed(string failed)
        {
            Network.AskQuery(new ClientConnection.MessageRequestUpdateTutorial(m_context.current, ClientConnection.EnumTypes.ETutorialUpdate.FAIL, 0));
        }

        private void notifyTutorialFinished(string name)
        {
            Network.AskQuery(new ClientConnection.MessageRequestUpdateTutorial(name, ClientConnection.EnumTypes.ETutorialUpdate.ACCOMPLISH, 0));
        }

        private void notifyTutorialSkipped(string name)
        {
            Network.AskQuery(new ClientConnection.MessageRequestUpdateTutorial(m_context.current, ClientConnection.EnumTypes.ETutorialUpdate.SKIP, 0));
        }

        private void notifyTutorialReset(string name)
        {
            Network.AskQuery(new ClientConnection.MessageRequestUpdateTutorial(name, ClientConnection.EnumTypes.ETutorialUpdate.RESET, 0));
        }

        /// <summary>
        /// step is the 1-based number of the step just completed.
        /// </summary>
        private void notifyTutorialStep(string name, int step)
        {
            Network.AskQuery(new ClientConnection.MessageRequestUpdateTutorial(name, ClientConnection.EnumTypes.ETutorialUpdate.STEP, step));
        }


        // button handlers
        public void resetAll()
        {
            // Only flags the request; update sends the resets.
            m_resetTutorials = true;
        }

        /// <summary>
        /// Sends ACCOMPLISH for each tutorial in enumeration order up to and including the named
        /// one, and RESET for each after it; an unknown name marks all of them accomplished.
        /// m_states is left unchanged.
        /// </summary>
        public void activateUpToTutorial(string tutorial)
        {
            var shouldReset = false;
            foreach (var item in m_tutorials)
            {
                if (shouldReset)
                {
                    notifyTutorialReset(item.Key);
                }
                else
                {
                    notifyTutorialFinished(item.Key);

                    if (tutorial == item.Key)
                    {
                        shouldReset = true;                        
                    }
                }
            }
        }

        /// <summary>
        /// True from startTutorial until finish or fail clears current.
        /// </summary>
        public bool isTutorialOn()
        {
            return !string.IsNullOrEmpty(m_context.current);
        }
    }
}
