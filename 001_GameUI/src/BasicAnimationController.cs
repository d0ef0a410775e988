/*
 * Runs delegates when an Animator enters or leaves a named state. The behaviour sits on a state in
 * an animator controller. OnStateEnter compares the entered state with startingAnimationName, and
 * OnStateExit compares the exited state with finishingAnimationName. Each calls its delegate only
 * on a match and only when a delegate is assigned. Callers set the name and the delegate before
 * the state is reached; the other overrides do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BasicAnimationController : StateMachineBehaviour 
{
	public delegate void OnAnimationFinish();
	public delegate void OnAnimationStart();
	public OnAnimationFinish onAnimationFinish;
	public string finishingAnimationName;
	public OnAnimationStart onAnimationStart;
	public string startingAnimationName;

	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// Every state carrying this behaviour reaches here, so the name check picks out the one
		// state whose entry is reported.
		if(stateInfo.IsName(startingAnimationName))
			if(onAnimationStart != null)
				onAnimationStart();
	}

	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if(stateInfo.IsName(finishingAnimationName))
			if(onAnimationFinish != null)
				onAnimationFinish();
	}

	public override void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	public override void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	/// <summary>
	/// Writes the state info fields as warnings, plus the result of matching each configured name
	/// both as a state name and as a tag; names that are null or empty are skipped.
	/// </summary>
	private void printAnimatorStateInfo(AnimatorStateInfo stateInfo)
	{
		Log.Warning("stateInfo.fullPathHash = " + stateInfo.fullPathHash);
		Log.Warning("stateInfo.length = " + stateInfo.length);
		Log.Warning("stateInfo.loop = " + stateInfo.loop);
		Log.Warning("stateInfo.normalizedTime = " + stateInfo.normalizedTime);
		Log.Warning("stateInfo.shortNameHash = " + stateInfo.shortNameHash);
		Log.Warning("stateInfo.tagHash = " + stateInfo.tagHash);
		if(finishingAnimationName != null && finishingAnimationName != string.Empty)
		{
			Log.Warning(finishingAnimationName + " stateInfo.IsName = " + stateInfo.IsName(finishingAnimationName));
			Log.Warning(finishingAnimationName + " stateInfo.IsTag = " + stateInfo.IsTag(finishingAnimationName));
		}

		if(startingAnimationName != null && startingAnimationName != string.Empty)
		{
			Log.Warning(startingAnimationName + " stateInfo.IsName = " + stateInfo.IsName(startingAnimationName));
			Log.Warning(startingAnimationName + " stateInfo.IsTag = " + stateInfo.IsTag(startingAnimationName));
		}
	}

	private void testName(AnimatorStateInfo stateInfo, string name)
	{
		Log.Warning(name + " stateInfo.IsName = " + stateInfo.IsName(name));
	}
}
