/*
 * Provides one shared bottom bar. It is created on first access and pinned to the desktop's bottom
 * centre, lays out a row of labelled buttons from a list of definitions, and reports clicks
 * through a single listener. Assigning buttonsToShow copies the list only when a type or phrase
 * differs, then marks the bar dirty and invalidates properties. commitProperties then rebuilds
 * every child from scratch. Most buttons sit inside same-size filler wrappers while CONTINUE is
 * added bare, and spacers go between buttons or before a lone one. Each created button is recorded
 * by type, so findButton and setButtonVisible can reach it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UGUI;

namespace GameUI{
	#region class
	public class UGUI_ViewBottomBar : UGUI_HBox {

		public class ButtonToShow {
			public EButton buttonType;
			/// <summary>
			/// Text key passed to Model.Common.GetText when the button is built.
			/// </summary>
			public string phrase;
		}
		
		public enum EButton {
			RANKING,
			SHOP,
			CONTINUE,
			TOURNAMENT,
		}

		#region Delegates
		/// <summary>
		/// Passed to actionListener to say which button was clicked.
		/// </summary>
		public class Action {
			public EButton button;

			public Action(EButton button) {
				this.button = button;
			}

		} 

		public delegate void OnAction(Action action);
		#endregion

		#region Singleton
		private static UGUI_ViewBottomBar m_singleton;
		/// <summary>
		/// The first call creates the bar and adds it to the desktop with a rule centring it
		/// horizontally at the bottom edge. Later calls return the same instance.
		/// </summary>
		public static UGUI_ViewBottomBar Get{ get{ 
				if(m_singleton == null){ 
					m_singleton = new UGUI_ViewBottomBar();
					UGUI_Manager.layout_manager.getDesktop().addChild(m_singleton);
					UGUI_Manager.layout_manager.getDesktop().addRule(m_singleton, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0, v_rule=UGUI.UGUI_Component.EPositioning.eBottom, v_param = 0});
				}
				return m_singleton;
			}
		} 
		#endregion

		// Temporal collection
		private List<ButtonToShow> m_buttonsToShow = new List<ButtonToShow>();
		/// <summary>
		/// The getter returns the internal list itself, so editing it in place does not mark the
		/// bar dirty; assign a list to trigger a rebuild. Assigning a list with the same types and
		/// phrases in the same order does nothing.
		/// </summary>
		public List<ButtonToShow> buttonsToShow{ get{ return m_buttonsToShow; } set{ 
				if(areButtonsDifferent(m_buttonsToShow, value)){
					m_buttonsToShow.Clear();
					m_buttonsToShow.AddRange(value);
					m_dirtyButtonsToShow = true;
					invalidateProperties();
				}
		}}
		/// <summary>
		/// Compares in order: [SHOP "a", RANKING "b"] against [RANKING "b", SHOP "a"] counts as
		/// different, while equal counts with matching types and phrases at every index do not.
		/// </summary>
		private bool areButtonsDifferent(List<ButtonToShow> a, List<ButtonToShow> b){
			if(a.Count != b.Count) return true;
			for(int i = 0; i < a.Count; ++i){
				if(a[i].buttonType != b[i].buttonType) return true;
				if(a[i].phrase != b[i].phrase) return true;
			}
			return false;
		}
		private bool m_dirtyButtonsToShow = false;

		// Listeners
		public OnAction actionListener;

		// Remap of created buttons
		private Dictionary<EButton, UGUI_Component> m_buttonsRemap = new Dictionary<EButton, UGUI_Component>();

		public UGUI_ViewBottomBar() {
			// Spans the full width of its parent at a fixed 70-pixel height.
			percent_width = 100;
			height = 70;
			zet_order = 3500;
		}

		public override void createChildren() {
			base.createChildren();
			// Forces the first commitProperties to build the bar even if no list was assigned.
			// With an empty list, that build adds a single spacer.
			m_dirtyButtonsToShow = true;
		}

		public override void commitProperties() {
			base.commitProperties();
			// The flag is cleared before rebuilding, so several assignments before one commit
			// cause one rebuild.
			if(m_dirtyButtonsToShow){
				m_dirtyButtonsToShow = false;
				refreshButtons();
			}
		}

		/// <summary>
		/// Trace: three definitions give button, spacer, button, spacer, button; one definition
		/// gives spacer, button; none gives a single spacer.
		/// </summary>
		private void refreshButtons(){
			// Remove previous buttons
			clearChildren();
			// Clearing the map along with the children keeps findButton from returning buttons
			// that are no longer in the bar.
			m_buttonsRemap.Clear();

			// A single button gets a spacer before it
			if(buttonsToShow.Count <= 1){
				addChild(new UGUI_BottomBarSpaceFiller());
			}

			// Create buttons with spacers between them
			for(int i = 0; i < buttonsToShow.Count; ++i){
				createButtonFromDefinition(buttonsToShow[i]);
				if(i < buttonsToShow.Count - 1){
					addChild(new UGUI_BottomBarSpaceFiller());
				}
			}
		}


		// Visibility
		public UGUI_Component findButton(EButton definition){
			UGUI_Component o;
			if(m_buttonsRemap.TryGetValue(definition, out o)){
				return o;
			}
			return null;
		}
		/// <summary>
		/// Does nothing for a type not in the current bar. For wrapped buttons it toggles the
		/// wrapper, and the wrapper's m_sibling_above when set, rather than the button. CONTINUE
		/// has no wrapper, so the else branch toggles it directly.
		/// </summary>
		public void setButtonVisible(EButton eButton, bool visible){
			UGUI_Component button = findButton(eButton);
			if(button != null){
				// Check if container is a button
				if(button.m_parent is UGUI_BottomBarButtonFiller){

					// Set visibility in parent
					button.m_parent.visible = visible;

					// Check if there's a spacer above
					if(button.m_parent.m_sibling_above != null){
						button.m_parent.m_sibling_above.visible = visible;
					}
				}
				else {
					// Set visibility
					button.visible = visible;
				}
			}
		}

		/// <summary>
		/// Adds one button for the definition and records it by type. Dictionary.Add throws if a
		/// type appears twice in the list, so each type may be listed at most once. The recorded
		/// component is the inner button for wrapped types but the outer continue control for
		/// CONTINUE.
		/// </summary>
		private void createButtonFromDefinition(ButtonToShow definition) {
			switch(definition.buttonType){
				case EButton.RANKING: {
					// Create wrapper to make all buttons the same size
					UGUI_BottomBarButtonFiller wrapper = new UGUI_BottomBarButtonFiller();
					addChild(wrapper);

					// Create button
					UGUI_ButtonBottomBar button = new UGUI_ButtonBottomBar();
					wrapper.addChild(button);
					m_buttonsRemap.Add(definition.buttonType, button);

					// Add click listener
					button.addEventListener(UGUI_Event.EType.eClick, ev => {
						// Marks the event as stopped before notifying; with no actionListener set,
						// the click does nothing more.
						ev.stop_propagation = true;
						if(actionListener != null) actionListener(new Action(EButton.RANKING));
					});

					// Set label
					button.text = Model.Common.GetText(definition.phrase);
				}break;
				case EButton.SHOP: {
					// Create wrapper to make all buttons the same size
					UGUI_BottomBarButtonFiller wrapper = new UGUI_BottomBarButtonFiller();
					addChild(wrapper);

					// Create button
					UGUI_ButtonBottomBar button = new UGUI_ButtonBottomBar();
					wrapper.addChild(button);
					m_buttonsRemap.Add(definition.buttonType, button);

					// Add click listener
					button.addEventListener(UGUI_Event.EType.eClick, ev => {
						ev.stop_propagation = true;
						if(actionListener != null) actionListener(new Action(EButton.SHOP));
					});

					// Set label
					button.text = Model.Common.GetText(definition.phrase);
				}break;
				// No wrapper: the continue control is added straight to the bar, and its click
				// listener and text are set on its inner m_button.
				case EButton.CONTINUE: {
					// Create button
					UGUI_ButtonBottomBarContinue button = new UGUI_ButtonBottomBarContinue();
					addChild(button);
					m_buttonsRemap.Add(definition.buttonType, button);

					// Add click listener
					button.m_button.addEventListener(UGUI_Event.EType.eClick, ev => {
						ev.stop_propagation = true;
						if(actionListener != null) actionListener(new Action(EButton.CONTINUE));
					});

					// Set label
					button.m_button.text = Model.Common.GetText(definition.phrase);
				}break;
				case EButton.TOURNAMENT: {
					// Create wrapper to make all buttons the same size
					UGUI_BottomBarButtonFiller wrapper = new UGUI_BottomBarButtonFiller();
					addChild(wrapper);

					// Create button
					UGUI_ButtonBottomBar button = new UGUI_ButtonBottomBar();
					wrapper.addChild(button);
					m_buttonsRemap.Add(definition.buttonType, button);

					// Add click listener
					button.addEventListener(UGUI_Event.EType.eClick, ev => {
						ev.stop_propagation = true;
						if(actionListener != null) actionListener(new Action(EButton.TOURNAMENT));
					});

					// Set label
					button.text = Model.Common.GetText(definition.phrase);
				}break;
			}
		}

		/// <summary>
		/// Maps each button type to a text key; a value outside the four cases yields "UNKNOWN!".
		/// </summary>
		private string getTextFromDefinition(EButton button) {
			switch(button){
				case EButton.RANKING:		return "bottom.bar.button.ranking";
				case EButton.SHOP:			return "bottom.bar.button.shop";
				case EButton.CONTINUE:		return "bottom.bar.button.continue";
				case EButton.TOURNAMENT:	return "bottom.bar.button.tournament";
			}

			return "UNKNOWN!";
		}
	}
	#endregion
}
