/*
 * A debug panel that lists the state machine's stacked states, one label per state under a "Game
 * States:" title. onStateMachineCommand turns the stack into description strings and stores them
 * through the states setter, which marks the list dirty and invalidates properties.
 * commitProperties later rebuilds the labels, only when the list is dirty, inside the VBox made in
 * createChildren.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UGUI;
using SimpleStateMachine;

/*
 For visualization of the state machine
*/

namespace GameStates
{
	public class UGUI_ViewStateMachine : UGUI.UGUI_VBox
	{
		private	UGUI_Label			m_labelTitle    = null;
		private	UGUI_VBox			m_vboxStates    = null;
		/// <summary>
		/// The panel's own copy of the strings: the setter clears it and copies new ones in rather
		/// than keeping the caller's list.
		/// </summary>
		private	List<string>		m_states        = new List<string>();
		private	bool				m_dirtyStates   = false;

		public	UGUI_ViewStateMachine()
		{
			width_mode  = UGUI_Component.ESizeMode.eWrap;
			height_mode = UGUI_Component.ESizeMode.eWrap;
			zet_order   = 1010; // on top of disclaimer which is on top of everything else
			show_box    = true;
		}

		public	void onStateMachineCommand(StateMachine.Command command, State from, List<State> stackedStates, List<StateMachine.Command> commands)
		{
			List<string> stacked = new List<string>();
			
			if (stackedStates.Count > 0)
			{
				// Walks the stack from its last entry to its first, so for stackedStates [A, B, C]
				// the labels read C, B, A.
				for (int i = stackedStates.Count - 1; i >= 0; --i)
				{
					stacked.Add(getStateDescription(stackedStates[i]));
				}
			}
			
			states = stacked;
		}

		private	string getStateDescription(State s)
		{
			// The text is the state's class name, then its internalState, then " hidden" when
			// m_isHidden is set.
			string description = s.GetType().Name;
			description += " " + s.internalState.ToString();
			if (s.m_isHidden) { description += " hidden"; }
			return description;
		}

		private	List<string> states
		{
			set
			{
				m_states.Clear();
				m_states.AddRange(value);
				m_dirtyStates = true;
				invalidateProperties();
			}
			get { return m_states; }
		}

		public	override	void	createChildren()
		{
			base.createChildren();

			m_labelTitle = new UGUI_Label() { text = "Game States:", font_name = "arial", font_size = 12,
				width_mode = UGUI_Component.ESizeMode.eWrap, height_mode = UGUI_Component.ESizeMode.eWrap
			};
			addChild(m_labelTitle);

			m_vboxStates = new UGUI_VBox()
			{
				width_mode = UGUI_Component.ESizeMode.eWrap, height_mode = UGUI_Component.ESizeMode.eWrap
			};
			
			addChild(m_vboxStates);
		}

		public	override	void	commitProperties()
		{
			base.commitProperties();
			
			if (m_dirtyStates)
			{
				// The flag is cleared before rebuilding and all old labels are removed, so each
				// commit with changes shows exactly the current list.
				m_dirtyStates = false;
				
				m_vboxStates.clearChildren();
				
				for (int i = 0; i < states.Count; ++i)
				{
					UGUI_Label entry = new UGUI_Label()
					{
						text = states[i], font_name = "arial", font_size = 14, width_mode = UGUI_Component.ESizeMode.eWrap, height_mode = UGUI_Component.ESizeMode.eWrap
					};
					
					m_vboxStates.addChild(entry);
				}
			}		
		}
	}
}
