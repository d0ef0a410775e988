/*
 * Draws an animal's current flat path as a coloured line while the global debug3D flag is on, and
 * hides the line when the flag is off. update acts only when the flag and m_enabled disagree, so
 * the path is drawn once on switching on. Each path point is raised to the terrain by a downward
 * raycast and lifted by 1.5. The LineRenderer lives on a child object created lazily on the first
 * successful show, and all instances share one material.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Animals {
	public class AnimalComponentDebugShowPath : AnimalComponent {
		private LineRenderer m_lineRenderer;
		
		/// <summary>
		/// Static, so every instance reuses the one material built on the first initialize.
		/// </summary>
		private static Material m_lineMaterial = null;
		
		private bool m_enabled;
		private bool m_initialized;

		public override void update() {
			base.update();
			
			if (LetsHuntGUI.Get.debug3D && !m_enabled) {
				ShowDebugPathLines();

			} else if (!LetsHuntGUI.Get.debug3D && m_enabled) {
				HideDebugPathLines();
			}		
		}
		
		void ShowDebugPathLines() {
			if (owner.groundedComponent == null) {
				return;
			}

			List<Vector2> path = owner.groundedComponent.worldPathFlat;
			if (path == null) {
				return;
			}

			// If the grounded component or its path is missing, m_enabled stays false and the show
			// is retried on the next update.
			if (!m_initialized) {
				initialize();	
			}
			m_enabled = true;
			
			// The path is copied into the renderer only here, so later path changes are not drawn
			// until debug3D is switched off and on again.
			m_lineRenderer.enabled = true;
			m_lineRenderer.SetVertexCount(path.Count);
			for (int i = 0; i < path.Count; i++) {
				Vector2 pos = path[i];
				// The ray starts at height 10000 so that it begins above the terrain, and the 1.5
				// lift keeps the line above the ground.
				Vector3 from = new Vector3(pos.x, 10000, pos.y);
				RaycastHit hit = new RaycastHit();
				Vector3 terrainPosition = new Vector3();
				PhysicsUtils.raycastGravity(from, out hit);
				terrainPosition = hit.point;
				terrainPosition.y += 1.5f;
				m_lineRenderer.SetPosition(i, terrainPosition);
			}
		}
		
		/// <summary>
		/// Runs only when m_enabled is true, which is set only after initialize, so m_lineRenderer
		/// exists here.
		/// </summary>
		void HideDebugPathLines() {
			m_lineRenderer.SetVertexCount(1);
			m_lineRenderer.enabled = false;
			m_enabled = false;
		}
		
		private void initialize() {
			GameObject debugObject = new GameObject("Debug Path Visualisation");
			debugObject.transform.parent = this.owner.transform;
			m_lineRenderer = debugObject.AddComponent<LineRenderer>();
			m_lineRenderer.enabled = false;
			
			if (m_lineMaterial == null) {
				m_lineMaterial = new Material(Shader.Find("Sprites/Default"));
			}
			
			m_lineRenderer.material = m_lineMaterial;
			m_lineRenderer.SetWidth(.2f, .2f);
			
			Color c1 = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value, .5f);
			// Keeps the random hue but forces full brightness, then restores the 0.5 alpha.
			c1 = new SimpleGraphics.ColorHSV(c1){v = 1f}.toRGB();
			c1.a = .5f;
			m_lineRenderer.SetColors(c1, c1);
			
			m_initialized = true;
		}
		
		public AnimalComponentDebugShowPath(AnimalBehaviour an_owner):base(an_owner) {}
	}
}
