/*
 * Runs registered callbacks when an Animator enters or leaves a state. Each entry in callbacks
 * names a state and a point. OnStateEnter runs the matching START entries and OnStateExit runs the
 * matching FINISH entries, in list order, skipping entries whose callback is null. Several entries
 * may share a name, and each of them runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class EnhancedAnimationController : StateMachineBehaviour 
{
	public enum AnimationPoint
	{
		START,
		FINISH
	}

	public delegate void AnimationAction();

	public class AnimationCallback
	{
		public AnimationAction callback;
		public string name;
		public AnimationPoint point;

		public AnimationCallback(string name, AnimationPoint point, AnimationAction callback)
		{
			this.name = name;
			this.point = point;
			this.callback = callback;
		}
	}

	/// <summary>
	/// Entries can be added at any time before the state changes; an empty list makes both hooks do
	/// nothing.
	/// </summary>
	public List<AnimationCallback> callbacks = new List<AnimationCallback>();

	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		foreach(AnimationCallback c in callbacks)
			if(c.point == AnimationPoint.START)
				if(stateInfo.IsName(c.name))
					if(c.callback != null)
						c.callback();
	}

	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		foreach(AnimationCallback c in callbacks)
			if(c.point == AnimationPoint.FINISH)
				if(stateInfo.IsName(c.name))
					if(c.callback != null)
						c.callback();
	}

	public override void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	public override void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	private void printAnimatorStateInfo(AnimatorStateInfo stateInfo)
	{
	}

	private void testName(AnimatorStateInfo stateInfo, string name)
	{
		Log.Warning(name + " stateInfo.IsName = " + stateInfo.IsName(name));
	}
}
