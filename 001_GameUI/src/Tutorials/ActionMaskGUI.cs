/*
 * Tutorial operator that covers the GUI with a blend mask and can leave a hole around one UI
 * element named in the "except" parameter. test reads the parameters, replaces any earlier blend
 * and targets the new one. update re-targets the blend on every call, so the hole follows the
 * element or closes when the element disappears. endStep disposes the mask.
 */
using ClientConnection;
using Gui;
using UnityEngine;
using static GuiUtils;

namespace Tutorials
{
	public class ActionMaskGUI : TutorialActionOperator
	{
		private ViewBlend m_blend;
		private bool m_verbose;
		private string m_except = string.Empty;
		private float m_alpha;
		private float m_border;

		public ActionMaskGUI(bool verbose)
		{
			m_verbose = verbose;
		}

		public override bool test(TutorialAction action, TutorialContext context)
		{
			m_except = context.getActionParameter(action, "except", string.Empty);
			// Border defaults to 25 and alpha to 1; these values are also used when the parameter
			// text does not parse.
			string border = context.getActionParameter(action, "border", "25");
			m_border = 0f;
			if (!float.TryParse(border, out m_border)) { m_border = 25f; }
			string alpha = context.getActionParameter(action, "alpha", "1");
			if (!float.TryParse(alpha, out m_alpha)) { m_alpha = 1.0f; }
			// An earlier blend is disposed before a new one is created, so repeated test calls do
			// not stack masks.
			if ( m_blend != null ) { m_blend.dispose(); }
			m_blend = new ViewBlend(SortLayer.MASK);
			refreshBlendTarget(context);
			return true;
		}

		/// <summary>
		/// When the named element cannot be found, the target is cleared and the border set to 0,
		/// which leaves a mask with no hole. On that path alpha is not updated.
		/// </summary>
		private void refreshBlendTarget(TutorialContext context)
		{
            //find except:
			NamedUI except = null;
            if (!string.IsNullOrEmpty(m_except))
            {
				except = context.findUIByName(m_except);
				if ( except == null )
				{
					if (m_verbose)
					{
						context.errorStatus += "Can not find ui: " + m_except + "\n";
					}
					m_blend.guiTarget = null;
					m_blend.border = 0f;
					return;
				}
            }
			// With no except name, any earlier guiTarget stays in place and only the border is set
			// to 0.
			if ( except != null )
			{
				m_blend.guiTarget = except.transform as RectTransform;
				m_blend.border = m_border;
			}
			else
			{
				m_blend.border = 0f;
			}
			m_blend.alpha = m_alpha;
		}

		public override void beginStep(TutorialContext context)
		{
		}
		
		public override void endStep(TutorialContext context)
		{
			if ( m_blend != null )
			{
				m_blend.dispose();
				m_blend = null;
			}
		}
		
		public override void update(TutorialContext context)
		{
			//ak je m_blend existujuci, tak refreshne X nastavi na chce
			if ( m_blend != null )
			{
				refreshBlendTarget(context);
			}
		}
	}
	
}
