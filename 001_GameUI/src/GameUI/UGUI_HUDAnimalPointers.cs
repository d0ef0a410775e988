/*
 * Draws an arrow on the HUD for each tracked animal, fed by local game events and refreshed every
 * frame. onLocalGameEvent maintains m_active_animals: a spawn event replaces the whole list with
 * the new animal, and a dispose event removes that animal and destroys its arrow at once.
 * onEnterFrame copies the list, creates arrows for animals that lack one, projects each animal
 * through the player's camera, sets its state, position, rotation and colour, and fades it by the
 * time since its last state change. m_range_animals is reused as scratch, first for the animals
 * seen this frame and then for arrows to delete.
 */
using System.Collections.Generic;
using UGUI;
using Model;
using UnityEngine;


namespace GameUI
{
	public partial class UGUI_HUDAnimalPointers : UGUI_RelativeLayout
	{
		public UGUI_HUDAnimalPointers()
		{
			// Fills the parent in both directions so the layout rules below can place arrows
			// anywhere on screen.
			percent_width = 100;
			percent_height = 100;
			zet_order = 2200;
			addEventListener(UGUI_Event.EType.eEnterFrame, onEnterFrame);
			// The listener registered here is removed in onDestroy; without that, the event source
			// would keep a reference to this view and keep calling it after destruction.
			GameContext.Get.localGameEvents.addListener(onLocalGameEvent);
		}

		public override void  onDestroy()
		{
			GameContext.Get.localGameEvents.removeListener(onLocalGameEvent);
			base.onDestroy();
		}
			
		private void onEnterFrame(UGUI_Event ev)
		{
			// Uses the same clock as the arrow's stateChangeTime setter, so the differences below
			// are real seconds since a state change, independent of game time scale.
			float time = Time.realtimeSinceStartup;
            // While the game is paused, the arrow's RGB channels drop to 0.4, darkening it without
            // changing its alpha.
            float shadowFactor = !LetsHuntGUI.Get.Paused ? 1f : 0.4f;
			
			getAnimalsInRange(m_range_animals);
			
			// Clears every flag first so that, after the loop below, only arrows for animals in
			// this frame's list are marked present.
			foreach (var pair in m_arrows) {
				pair.Value.presentInCurrentFrame = false;
			}
			
			for (int i = 0; i < m_range_animals.Count; i++) {
				UGUI_AnimalArrow arrow;
				if (!m_arrows.TryGetValue(m_range_animals[i], out arrow)) {
					// A new arrow starts as OUT_OF_SCREEN, which is also the field's initial
					// value, so the setter records no change and stateChangeTime stays 0. For
					// example, at 120 s since startup the fade-in factor is min(1, 120 / 0.3) = 1
					// on the first frame.
					arrow = new UGUI_AnimalArrow () {
						arrowState = UGUI_AnimalArrow.State.OUT_OF_SCREEN
                    };
					m_arrows.Add(m_range_animals[i], arrow);
					addChild(arrow);
				}
				arrow.presentInCurrentFrame = true;
			}
			
			// The list is emptied here so it can collect arrows to delete during the next loop.
			m_range_animals.Clear();
			
			foreach (var pair in m_arrows) {
				// An animal that is dead, missing from this frame's list or without a transform is
				// marked OUT_OF_RANGE; its stored camera and viewport positions are then not
				// updated.
				if (pair.Key.Dead || !pair.Value.presentInCurrentFrame || pair.Key.transform == null) {
					pair.Value.arrowState = UGUI_AnimalArrow.State.OUT_OF_RANGE;
				} else {
					// Aims at a point one unit above the animal's transform position.
					Vector3 animal_position = pair.Key.transform.position + new Vector3(0f, 1f, 0f);
					pair.Value.inCameraPosition = Player.Get.GetComponent<Camera>().worldToCameraMatrix.MultiplyPoint(animal_position);
					pair.Value.viewportPosition = Player.Get.GetComponent<Camera>().WorldToViewportPoint(animal_position);
				}
				
				if (pair.Value.arrowState != UGUI_AnimalArrow.State.OUT_OF_RANGE) {
					// Being behind the camera (z <= 0) or left or right of the view counts as off
					// screen. y is not checked, so an animal above or below the view but
					// horizontally inside it stays IN_SCREEN.
					if (pair.Value.viewportPosition.z <= 0f || pair.Value.viewportPosition.x < 0f || pair.Value.viewportPosition.x > 1f) {
						pair.Value.arrowState = UGUI_AnimalArrow.State.OUT_OF_SCREEN;
					} else {
						pair.Value.arrowState = UGUI_AnimalArrow.State.IN_SCREEN;
					}
				}
				
				Vector2 screen_position;
				float rotation;
				float alpha;
				
				calculateScreenRotation(pair.Value.inCameraPosition, pair.Value.viewportPosition, out rotation, out screen_position, out alpha);
				
				// calculateScreenRotation returns radians; the arrow's rotation property is set in
				// degrees.
				pair.Value.rotation = rotation * Mathf.Rad2Deg;
				
				// The arrow is re-anchored from the center every frame, with the y component
				// negated for the vertical parameter.
				addRule(pair.Value, new RuleDescription() {
					h_rule = EPositioning.eCenter,
						h_param = screen_position.x,
						v_rule = EPositioning.eCenter,
						v_param = -screen_position.y
					});

				float factorAlpha = 0;
				switch (pair.Value.arrowState) {
				case UGUI_AnimalArrow.State.IN_SCREEN: 
					// On screen the arrow fades out quadratically over fadeOutDuration. With 3 s,
					// after 1.5 s t = 0.5 and the factor is 1 - 0.25 = 0.75; from 3 s on it stays
					// 0.
					factorAlpha = Mathf.Min(1f, (time - pair.Value.stateChangeTime) / fadeOutDuration);
					factorAlpha = 1f - factorAlpha * factorAlpha;
					break;
					
				case UGUI_AnimalArrow.State.OUT_OF_RANGE: 
					// Such arrows are queued for deletion below in this same frame. Because the
					// state was just set, time equals stateChangeTime and this factor is 1 for
					// that single frame.
					factorAlpha = 1f - Mathf.Min(1f, (time - pair.Value.stateChangeTime) / fadeOutDuration);
					break;
				case UGUI_AnimalArrow.State.OUT_OF_SCREEN: 
					// Off screen the arrow fades in linearly over fadeInDuration. With 0.3 s,
					// after 0.15 s the factor is 0.5.
					factorAlpha = Mathf.Min(1f, (time - pair.Value.stateChangeTime) / fadeInDuration);
					break;
				}

				// The final alpha is the alpha from calculateScreenRotation scaled by the state
				// fade factor.
				pair.Value.color = new Color(shadowFactor, shadowFactor, shadowFactor, alpha * factorAlpha);
				
				if (pair.Value.arrowState == UGUI_AnimalArrow.State.OUT_OF_RANGE) {
					m_range_animals.Add(pair.Key);
				}
			}
			
			// Deletion runs after the foreach because removing entries from a Dictionary while
			// enumerating it throws InvalidOperationException.
			for (int i = 0; i < m_range_animals.Count; i++) {
				var animalItem = m_arrows[m_range_animals[i]];
				UGUI_Manager.layout_manager.removeWindow(animalItem);
				m_arrows.Remove(m_range_animals[i]);
			}
			
			m_range_animals.Clear();
		}
			
		/// <summary>
		/// Clamps a viewport point into the unit square. A point behind the camera (z &lt;= 0.0001)
		/// has x flipped to the opposite edge and y forced to 0.9. A point beyond the left or right
		/// edge is pinned to that edge at height 0.9. For example, (1.4, 0.2, 5) becomes (1, 0.9),
		/// and (0.3, 0.5, -2) becomes (1, 0.9).
		/// </summary>
		private Vector2 calculateScreenPosition(Vector3 viewport_position)
		{
			Vector2 result = new Vector2();
			// Search for viewport position in screen position
			
			float vertical_adj = 0.9f;
			
			if (viewport_position.z <= 0.0001f) {
				viewport_position.x = viewport_position.x < 0.5f ? 1f : 0f;
				viewport_position.y = vertical_adj;
			}
			
			if (viewport_position.x < 0f) {
				result.x = 0f;
				viewport_position.y = vertical_adj;
			} else if (viewport_position.x > 1f) {
				result.x = 1f;
				viewport_position.y = vertical_adj;
			} else {
				result.x = viewport_position.x;
			}
			
			if (viewport_position.y < 0f) {
				result.y = 0f;
			} else if (viewport_position.y > 1f) {
				result.y = 1f;
			} else {
				result.y = viewport_position.y;
			}
			
			return result;
		}
		
		private void getAnimalsInRange(List<AnimalBehaviour> animals)
		{
			// The list is cleared and then refilled from m_active_animals, so the caller works on
			// its own copy and m_active_animals is left untouched.
			animals.Clear();
			animals.AddRange(m_active_animals);
		}
		
		private void onLocalGameEvent(GameEvent ev)
		{
			if (ev is GameEvent_AnimalSpawn) {
				GameEvent_AnimalSpawn ag = (ev as GameEvent_AnimalSpawn);
				// Clearing before adding means that after any spawn event only the newest animal
				// is active. Older animals' arrows then fall out of the next frame's list and are
				// removed as OUT_OF_RANGE.
				m_active_animals.Clear();
				m_active_animals.Add(ag.animalBehaviour);
			} else {
				if (ev is GameEvent_AnimalDispose) {
					GameEvent_AnimalDispose agd = (ev as GameEvent_AnimalDispose);
					m_active_animals.Remove(agd.animalBehaviour);
					
					UGUI_AnimalArrow item;
					// On dispose, the arrow is destroyed immediately instead of waiting for the
					// per-frame out-of-range pass.
					if (m_arrows.TryGetValue(agd.animalBehaviour, out item)){
						UGUI_Manager.layout_manager.removeWindow(item);
						m_arrows.Remove(agd.animalBehaviour);
					}
				}
			}
		}
		
		private class UGUI_AnimalArrow : UGUI_Icon
		{
			public enum State {
				IN_SCREEN,
				OUT_OF_SCREEN,
				OUT_OF_RANGE
			}
			
			public UGUI_AnimalArrow()
			{
			}
			
			public State arrowState {
				get {
					return m_arrowState;
				}
				set {
					// onEnterFrame assigns a state every frame. Stamping the time only on a real
					// change keeps an unchanged state from restarting its fade.
					if (m_arrowState != value) {
						m_arrowState = value;
						stateChangeTime = Time.realtimeSinceStartup;
                    }
                }
			}
			
			public override void createChildren()
			{
				base.createChildren();
				
				width = 32;
				height = 40;
				// The arrow is 32 by 40 and uses one upward-pointing texture; the direction comes
				// from the rotation set each frame.
				mode = UGUI_Icon.EMode.eOriginal;
				
				icon_data = m_layout_manager.m_textures_manager.get("GUI_Elements/common/pointer_center_animal_up");
			}
			
			public override void commitProperties()
			{
				base.commitProperties();
			}
			
			private State m_arrowState = State.OUT_OF_SCREEN;
			
			public float stateChangeTime;
			
			public bool presentInCurrentFrame;
			
			public Vector3 inCameraPosition = new Vector3 (0, 0, 0);
			
			public Vector3 viewportPosition = new Vector3 (0, 0, 0);
			
			public float arrowAlpha;
        }

        public float seekRange = 50f;
        
        /// <summary>
        /// Used for both the IN_SCREEN fade-out and the OUT_OF_RANGE factor; fadeInDuration serves
        /// only the OUT_OF_SCREEN fade-in.
        /// </summary>
        public float fadeOutDuration = 3f;
        
        public float fadeInDuration = 0.3f;

        /// <summary>
        /// Holds one arrow per animal, keyed by its behaviour. Entries are deleted both in
        /// onEnterFrame and on dispose events.
        /// </summary>
        private Dictionary<AnimalBehaviour, UGUI_AnimalArrow> m_arrows = new Dictionary<AnimalBehaviour, UGUI_AnimalArrow> ();
        
        private List<AnimalBehaviour> m_range_animals = new List<AnimalBehaviour> ();

        private List<AnimalBehaviour> m_active_animals = new List<AnimalBehaviour>();
    }
}
