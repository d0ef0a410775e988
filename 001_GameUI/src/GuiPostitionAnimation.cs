/*
 * Each Update, in edit mode too, moves the subject's distanceToFollowee toward targetDistance.
 */
using UnityEngine;

[ExecuteInEditMode]
public class GuiPostitionAnimation : MonoBehaviour
{
	public FollowGuiObject subject;

	
	[Range(0, 1)]
	public float targetDistance;

	[Range(0, .3f)]
	public float speed = .01f;
	
	private void Update()
	{
		if ( subject == null )
		{
			return;
		}

		float deltaDistance = (targetDistance - subject.distanceToFollowee);
		if ( Mathf.Abs( deltaDistance ) > 1e-8 )
		{
			// Steps by at most speed per frame: from 0.2 toward 0.5 at speed 0.01, it adds 0.01
			// each frame.
			subject.distanceToFollowee += Mathf.Clamp( deltaDistance, -speed, speed );
		}
	}
}
