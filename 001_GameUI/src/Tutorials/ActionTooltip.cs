/*
 * Tutorial operator that shows a top text box with a localised text and title, placed by the
 * step's x, y and pivot parameters, and removes the box when the step ends. Each test call
 * disposes the current box before creating a new one, so this operator shows at most one box at a
 * time.
 */
using GameStates;
using ClientConnection;
using Gui;
using UnityEngine;
using Model;
using Common = Model.Common;

namespace Tutorials
{
	public class ActionTooltip : TutorialActionOperator
	{
        private ViewTutorialTopText m_topText;
        public ActionTooltip(bool debug)
        {
        }

        public override bool test(TutorialAction action, TutorialContext context)
        {
            disposeTopText();

			string text = context.getActionParameter(action, "text", string.Empty);
			string title = context.getActionParameter(action, "title", string.Empty);
            float x, y, pivot;
            // The defaults 50, 70 and 50 apply when a parameter is missing or does not parse.
            // Their units are whatever ViewTutorialTopText expects.
            if ( !float.TryParse( context.getActionParameter(action, "x", "50"), out x ) )
            {
                x = 50f;
            }
            if ( !float.TryParse( context.getActionParameter(action, "y", "70"), out y ) )
            {
                y = 70f;
            }
            if ( !float.TryParse( context.getActionParameter(action, "pivot", "50"), out pivot ) )
            {
                pivot = 50f;
            }
            // An empty text or title key becomes an empty string and is not passed to
            // Common.GetText.
            m_topText = new ViewTutorialTopText( string.IsNullOrEmpty(text) ? string.Empty : Common.GetText(text),
                                                ( string.IsNullOrEmpty(title) ? string.Empty : Common.GetText(title) ),
                                                x, y, pivot );

            return true;
        }

        public override void beginStep(TutorialContext context)
        {
        }

        public override void endStep(TutorialContext context)
        {
            disposeTopText();
        }

        public override void update(TutorialContext context)
        {
        }

        /// <summary>
        /// Does nothing when no box exists, so test and endStep can both call it unconditionally.
        /// </summary>
        private void disposeTopText()
        {
            if ( m_topText != null )
            {
                m_topText.dispose();
                m_topText = null;
            }
        }

	}
	
}
