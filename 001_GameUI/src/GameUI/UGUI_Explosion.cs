/*
 * A one-shot, 44-frame animated icon of 256x256 drawn at -96,-77. At 60 frames per second one pass
 * lasts 44/60, about 0.73 seconds, timed from when the object is constructed, because
 * animationStart is taken in the constructor.
 */
using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_Explosion : UGUI_AnimatedIcon
	{
		public UGUI_Explosion()
		{
			x = -96;
			y = -77;
			width = 256;
			height = 256;
			framesPath = "GUI_Elements/explosion/explosion_1";
			framesPerSecond = 60;
			loopStart = 0;
			loop = EAnimationMode.ONE_TIME;
			counterSize = 4;
			numFrames = 44;
			animationStart = Time.realtimeSinceStartup;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();
		}

		private void decorateMe()
		{
		}
	}
}
