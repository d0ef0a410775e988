/*
 * Shows a 3D cup model in a separate scene seen through its own camera, spinning it on its own or
 * by drag and sliding cups when one replaces another. start must run before update, because update
 * uses the camera that start finds. changeCup only queues a request; each update takes the newest
 * queued request, drops the rest, gets its asset bundle from cache or by download, and then puts
 * the prefab on the pedestal. A load that finishes after a newer one has started is ignored.
 * dispose tears down the scene, both cups, the queue and the throbber.
 */
using System.Collections.Generic;
using GameStates;
using Gui;
using UnityEngine;

namespace Gui {

	public class CupsRenderer {

		const float ROTATE_SPEED = 5.0f;
		const float DRAG_SPEED = -20.0f;

		/// <summary>
		/// Read from model settings once, when the renderer is constructed.
		/// </summary>
		float m_changeDuration = Model.ModelSettings.get.getFloat("cupChangeDuration");
		float m_changeDistance = Model.ModelSettings.get.getFloat("cupChangeDistance");
		
		GameObject m_scene;
		GameObject m_camera;
		GameObject m_currentCup;
		GameObject m_lastCup;

		float m_lastChangeTime;
		bool m_animateChangeRight;
		bool m_centerPedestal;

		ViewBigThrobber throbber;
		
		/// <summary>
		/// Pending requests from changeCup; only the last one is ever acted on.
		/// </summary>
		List<ChangeCupQuery> queries = new List<ChangeCupQuery>();
		/// <summary>
		/// Marks the newest started load so that completions of older loads can be dropped.
		/// </summary>
		ChangeCupQuery m_recent_query;
		/// <summary>
		/// Counts loads started but not yet finished; isAwaitingCup reports whether it is above
		/// zero.
		/// </summary>
		int m_downloadingCupsInQueue;

        class ChangeCupQuery {
			public string bundle;
			public string prefab;
			public bool animateRight;
			public OnCreateObject listener;
		}

		public delegate void OnCreateObject(GameObject prefab);

		public CupsRenderer(bool centerPedestal) {
			m_centerPedestal = centerPedestal;
			throbber = new ViewBigThrobber();
			throbber.visible = false;
		}
		
		public void start() {
			m_scene = GameObject.Instantiate(Utils.ResourcesLoad<GameObject>("CupsView/CupsView", false));
			m_scene.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
			m_scene.transform.localRotation = new Quaternion();
            GameObject pedestal = m_scene.FindInChildren("pedestal");
            // The two layouts differ only in the pedestal's x position.
            if (m_centerPedestal)
            {
                pedestal.GetComponent<Transform>().position = new Vector3(1f, -1.3f, 4f);
            }
            else
            {
                pedestal.GetComponent<Transform>().position = new Vector3(1.5f, -1.3f, 4f);
            }
            m_camera = m_scene.FindInChildren("Weapon Upgrade Camera");
		}

		public void changeCup(string bundle, string prefab, bool animateRight, OnCreateObject listener) {
			queries.Add(new ChangeCupQuery {
				bundle = bundle,
				prefab = prefab,
				animateRight = animateRight,
				listener = listener
			});
		}
		
		public void dispose() {
			GameObject.Destroy(m_scene);
			m_scene = null;
			m_camera = null;
			disposeCurrentCup();
			disposeLastCup();
			queries.Clear();
			m_downloadingCupsInQueue = 0;
			m_recent_query = null;
			throbber.dispose();
		}

		void disposeCurrentCup() {
			if(m_currentCup != null) {
				GameObject.Destroy(m_currentCup);
				m_currentCup = null;
			}
		}

		void disposeLastCup() {
			if(m_lastCup != null) {
				GameObject.Destroy(m_lastCup);
				m_lastCup = null;
			}
		}
		
		public void update(Rect renderingRect, bool isDragged, Vector2 dragDelta) {
			// The camera draws only into the given screen rectangle.
			m_camera.GetComponent<Camera>().pixelRect = renderingRect;
			
			handleQueries();
			animatePositions();
            if (m_currentCup != null)
            {
                if (isDragged)
                {
                    // Rotation is in degrees: with dragDelta.x = 10 and deltaTime = 0.02 the cup
                    // turns 0.02 * 10 * -20 = -4 degrees.
                    m_currentCup.transform.Rotate(Vector3.up, Time.deltaTime * dragDelta.x * DRAG_SPEED);
                }
                else
                {
                    // Idle spin is 5 degrees per second.
                    m_currentCup.transform.Rotate(Vector3.up, Time.deltaTime * ROTATE_SPEED);
                }
            }
		}

		public bool isAwaitingCup() {
			return m_downloadingCupsInQueue > 0;
		}

		void handleQueries() {
			if(queries.Count > 0) {
				// Requests queued earlier in the same frame are discarded, and their listeners are
				// never called.
				ChangeCupQuery query = queries[queries.Count - 1];
				queries.Clear();
				// Incremented before the load, which may finish synchronously below, so the
				// decrement in onDownloadFinished stays balanced.
				m_downloadingCupsInQueue++;
				m_recent_query = query;
				throbber.visible = true;
				// A bundle that is already loaded is used at once; otherwise it is downloaded at
				// high priority and finished in the callback.
				if(BundlesManager.Get.getAssetBundle(query.bundle) == null) {
					BundlesManager.Get.addBundleToDownload(query.bundle, 
						bundle => onDownloadFinished(query, bundle), BundlesManager.EDownloadPriority.HIGH);
				}
				else {
					onDownloadFinished(query, BundlesManager.Get.getAssetBundle(query.bundle));
				}
			}
		}
		
		void animatePositions() {
			if(m_lastCup != null) {
				float time = Time.realtimeSinceStartup;
				// Once the slide time has passed, the outgoing cup is destroyed and the new cup is
				// snapped to the pedestal centre.
				if(time > m_lastChangeTime + m_changeDuration) {
					disposeLastCup();
					m_currentCup.transform.localPosition = Vector3.zero;
				}
				else {
					// x is the fraction of the slide that has elapsed. With animateRight true
					// (base_dir 1): at eased value 0 the old cup is at 0 and the new one at
					// +distance; at eased value 1 the old cup is at -distance and the new one at
					// 0, so the new cup comes in from the right.
					float x = (time - m_lastChangeTime) / m_changeDuration;
					float base_dir = m_animateChangeRight ? 1.0f : -1.0f;
					
					float ease_out = Easing.ease(Easing.EasingType.EASE_OUT, x, 1.0f);
					m_lastCup.transform.localPosition = Vector3.left * base_dir * ease_out * m_changeDistance;
					m_currentCup.transform.localPosition = Vector3.right * (base_dir + (-base_dir) * ease_out) * m_changeDistance;
				}
			}
		}
		
		void onDownloadFinished(ChangeCupQuery query, AssetBundle bundle) {
			// The throbber is hidden and the counter reduced for every completion, stale ones
			// included.
			throbber.visible = false;
			m_downloadingCupsInQueue--;
			if(m_recent_query != query) {
				return;
			}
			// A cup still sliding out is removed at once, so no more than two cups exist at a
			// time.
			disposeLastCup();
			
			// On the first load m_lastCup becomes null, so animatePositions does no slide and the
			// cup simply appears.
			m_lastCup = m_currentCup;
			m_lastChangeTime = Time.realtimeSinceStartup;
			m_animateChangeRight = query.animateRight;
			
			GameObject prefab = bundle.LoadAsset(query.prefab) as GameObject;
			m_currentCup = GameObject.Instantiate(prefab, Vector3.zero, Quaternion.AngleAxis(0.0f, Vector3.up));
			
			GameObject pedestal = m_scene.FindInChildren("pedestal");
            // Passing false keeps the zero local position and rotation relative to the pedestal.
            m_currentCup.transform.SetParent(pedestal.transform, false);
			if(query.listener != null) {
				query.listener(m_currentCup);
			}
		}
	}
}
