/*
 * Animates an icon sheet by elapsed time. On each enter-frame event it converts the real time
 * since the children were created into a frame index at frameRate frames per second. It then
 * either wraps that index or holds the last frame.
 */
using UnityEngine;

namespace UGUI
{
	public class UGUI_IconSheetAnimation : UGUI_IconSheet
	{
		public enum ELoop
		{
			NONE,
			LOOP
		};
		
		public float				animationStart;
		public float				frameRate = 16.0f;
		public ELoop				loop = ELoop.LOOP;
		
		public UGUI_IconSheetAnimation()
		{
			animationStart = UnityEngine.Time.realtimeSinceStartup;
		}
		
		// ----------------------------------------------
		public override void createChildren()
		{
			base.createChildren();

			addEventListener(UGUI_Event. 	EType.eEnterFrame, onEnterFrame);

			animationStart = UnityEngine.Time.realtimeSinceStartup;
		}
		// ----------------------------------------------
		private void onEnterFrame(UGUI_Event ev)
		{
			if (m_iconFrames.Count > 0)
			{
				float passedTime = Time.realtimeSinceStartup - animationStart;
				// At 16 fps, 0.5 s gives frame 8. With 5 frames, LOOP shows frame 3 and NONE holds
				// frame 4.
				float frame = (passedTime * frameRate);

				int finalFrame = getLoopedFrame((int)frame, m_iconFrames.Count);
				
				currentFrame = finalFrame;
			}
		}
		// ----------------------------------------------
		private int getLoopedFrame(int frame, int totalFrames)
		{
			switch (loop)
			{
				case ELoop.LOOP: 		return frame % totalFrames;
				case ELoop.NONE:	
				default:				return Mathf.Min(frame, totalFrames-1);
			}
		}
	};
};
