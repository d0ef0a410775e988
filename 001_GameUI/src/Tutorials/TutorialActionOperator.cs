/*
 * Contract for one tutorial action type: test decides whether the action passes, update runs every
 * frame and endStep releases what the step built.
 */
namespace Tutorials
{
    public abstract class TutorialActionOperator
    {
        public abstract bool test(ClientConnection.TutorialAction action, TutorialContext context);
        public abstract void beginStep(TutorialContext context);
        public abstract void endStep(TutorialContext context);
        public abstract void update(TutorialContext context);
    }
}
