/*
 * Displays 3D cup models and builds two profile widgets for cups. CupsRenderer loads a scene
 * prefab in start. After that, update runs each frame: it sets the camera's screen rect, turns the
 * newest changeCup request into a high-priority bundle download, runs the slide transition and
 * spins the cup. When a download finishes, only the most recent request counts: the shown cup
 * becomes the outgoing one and the new prefab is placed on the pedestal. UGUI_BronzeCup lays out a
 * cup counter row, and UGUI_CupSelection a titled panel with side buttons and labels.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;
using System.Collections.Generic;

namespace GameUI
{
	public class CupsRenderer
	{
		/// <summary>
		/// Idle spin, in degrees per second, about the cup's up axis.
		/// </summary>
		private const float ROTATE_SPEED = 5;
		/// <summary>
		/// Degrees per unit of horizontal drag per second; being negative, a positive dragDelta.x
		/// gives a negative rotation.
		/// </summary>
		private const float DRAG_SPEED = -20;

		public delegate void OnCreateObject(GameObject prefab);

		private GameObject m_scene;
		private GameObject m_camera;
		private GameObject m_currentCup;
		private GameObject m_lastCup;
        /// <summary>
        /// Real time of the last cup swap; animatePositions measures the transition from this
        /// point.
        /// </summary>
        private float m_lastChangeTime;
        private bool m_animateChangeRight;
		/// <summary>
		/// Both transition settings are read once, when the renderer is constructed.
		/// </summary>
		private float m_changeDuration = Model.ModelSettings.get.getFloat("cupChangeDuration");
		private float m_changeDistance = Model.ModelSettings.get.getFloat("cupChangeDistance");

		/// <summary>
		/// Only the download started for this request may change the shown cup; callbacks of older
		/// requests compare against it and return.
		/// </summary>
		private ChangeCupQuery m_recent_query;
		/// <summary>
		/// Downloads started and not yet finished, including those whose result will be dropped.
		/// </summary>
		private int m_downloadingCupsInQueue = 0;

		private class ChangeCupQuery
		{
			public string bundle;
			public string prefab;
			public bool animateRight;
            public OnCreateObject listener;
		};

		/// <summary>
		/// Requests made since the last update; handleQueries keeps only the last one.
		/// </summary>
		private List<ChangeCupQuery> queries = new List<ChangeCupQuery>();

		public CupsRenderer()
		{
		}

		/// <summary>
		/// Must run before update, which uses the camera found here.
		/// </summary>
		public void start()
		{
			m_scene = MonoBehaviour.Instantiate(Utils.ResourcesLoad<GameObject>("CupsView/prefab"));
			m_scene.transform.position = new Vector3(0, 0, 0);
			m_scene.transform.localRotation = new Quaternion();

			m_camera = Extensions.FindInChildren(m_scene, "Weapon Upgrade Camera");

		}

		/// <summary>
		/// Only queues the request; nothing is loaded until the next update call.
		/// </summary>
		public void changeCup(string bundle, string prefab, bool animateRight = false, OnCreateObject listener = null)
		{
			queries.Add(new ChangeCupQuery { bundle = bundle, prefab = prefab, animateRight = animateRight, listener = listener });
		}

		/// <summary>
		/// Clearing m_recent_query makes any download still in flight return early when it
		/// completes.
		/// </summary>
		public void dispose()
		{
			MonoBehaviour.Destroy(m_scene);
			m_scene = null;
			m_camera = null;

			disposeCurrentCup();
			disposeLastCup();

			queries.Clear();

			m_downloadingCupsInQueue = 0;
			m_recent_query = null;
		}

		void disposeCurrentCup()
		{
			if(m_currentCup != null)
			{
				MonoBehaviour.Destroy(m_currentCup);
				m_currentCup = null;
			}
		}

		void disposeLastCup()
		{
			if(m_lastCup != null)
			{
				MonoBehaviour.Destroy(m_lastCup);
				m_lastCup = null;
			}
		}

        public void update(Rect renderingRect, bool isDragged, Vector2 dragDelta)
		{
			// Relies on start having set m_camera.
			m_camera.GetComponent<Camera>().pixelRect = renderingRect;
            
			handleQueries();
			animatePositions();

			if(m_currentCup != null)
			{
				// Example: with dragDelta.x = 10 and a 0.02 s frame, the cup turns 0.02 * 10 * -20
				// = -4 degrees this frame.
				if(isDragged == true)
				{
					m_currentCup.transform.Rotate(Vector3.up, Time.deltaTime * dragDelta.x * DRAG_SPEED);
				}
				else
				{
					// At 5 degrees per second, a full turn takes 72 seconds.
					m_currentCup.transform.Rotate(Vector3.up, Time.deltaTime * ROTATE_SPEED);
				}
			}
		}

		void handleQueries()
		{
			// If changeCup was called three times since the last frame, only the third request is
			// downloaded.
			if(queries.Count > 0)
			{
				var query = queries[queries.Count - 1];
				queries.Clear();

				// The count rises for each download started and falls for each completion, so
				// isAwaitingCup stays true until every started download has reported back.
				m_downloadingCupsInQueue++;
				m_recent_query = query;
				// The callback captures this query so that onDownloadFinished can tell whether it
				// is still the most recent one.
				BundlesManager.Get.addBundleToDownload(query.bundle, (bundle) =>
                {
                    onDownloadFinished(query, bundle);
                }, BundlesManager.EDownloadPriority.HIGH);
			}
		}

        void animatePositions()
		{
			// The transition runs only while an outgoing cup exists.
			if(m_lastCup != null)
			{
				// Real time is used, so the slide keeps the same pace regardless of
				// Time.timeScale.
				float time = Time.realtimeSinceStartup;
				if(time > m_lastChangeTime + m_changeDuration)
				{
					// Once the duration has passed, the outgoing cup is destroyed and the new one
					// is snapped to its resting place.
					disposeLastCup();
                    m_currentCup.transform.localPosition = Vector3.zero;
				}
				else
				{
					// Fraction of the transition elapsed, from 0 toward 1; for example, 0.25 s
					// into a 0.5 s duration gives 0.5.
					float px = (time - m_lastChangeTime) / m_changeDuration;
					// With animateRight the new cup comes in from +x and the old one leaves toward
					// -x; without it, the sides swap.
					float dir = m_animateChangeRight ? 1 : -1;

					float animValue = Easing.ease(Easing.EasingType.EASE_OUT, px, 1f);
					
					m_lastCup.transform.localPosition = Vector3.left * dir * animValue * m_changeDistance;
					// With dir = 1 and eased value a, the old cup sits at x = -a * distance and
					// the new one at (1 - a) * distance. At a = 0 they are at 0 and +distance; at
					// a = 1 they are at -distance and 0.
					m_currentCup.transform.localPosition = Vector3.right * ( dir + -dir * animValue ) * m_changeDistance;
				}
			}
		}

		void onDownloadFinished(ChangeCupQuery query, AssetBundle bundle)
		{
			// Decremented even for superseded downloads, so the pending count stays balanced.
			m_downloadingCupsInQueue--;

            // A newer request was made after this download started, or the renderer was disposed,
            // so this bundle result is dropped.
            if (m_recent_query != query)
            {
                return;
            }

            // If an earlier slide is still running, its outgoing cup is destroyed so that at most
            // two cups exist at once.
            disposeLastCup();
            
			// The cup on screen becomes the outgoing one, and the transition clock restarts.
			m_lastCup = m_currentCup;
			m_lastChangeTime = Time.realtimeSinceStartup;
			m_animateChangeRight = query.animateRight;

			var prefab_asset = bundle.LoadAsset(query.prefab) as GameObject;
			// An angle of 0 gives the identity rotation.
			m_currentCup = MonoBehaviour.Instantiate(prefab_asset, Vector3.zero, Quaternion.AngleAxis(0, Vector3.up));
			var pedestal = Extensions.FindInChildren(m_scene, "pedestal");
			// With worldPositionStays false, the cup keeps its zero local position and rotation
			// under the pedestal.
			m_currentCup.transform.SetParent(pedestal.transform, false);

            if (query.listener != null)
            {
                // The listener receives the new cup instance after it has been parented.
                query.listener(m_currentCup);
            }
		}

		public bool isAwaitingCup()
		{
			return m_downloadingCupsInQueue > 0;
		}

	}

	/// <summary>
	/// A horizontal row with an empty-cup icon, a bronze-cup icon drawn over it, a multiplier icon
	/// and the counter label.
	/// </summary>
	public class UGUI_BronzeCup : UGUI_HBox
	{
		public UGUI_Icon m_icon_empty;

		public UGUI_Icon m_icon_x;

		public UGUI_Label m_label_counter;

		public UGUI_Icon m_icon_cup;

		public UGUI_BronzeCup()
		{
			width_mode = ESizeMode.eWrap;
			height_mode = ESizeMode.eWrap;
			padding_left = 0f;
			padding_right = 0f;
			padding_top = 0f;
			padding_bottom = 0f;
			gaps = 2f;
			auto_layout = EPositioning.eCenter;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			this.m_icon_empty = new UGUI_Icon();
			this.addChild(this.m_icon_empty);
			this.m_icon_empty.m_name = "m_icon_empty";
			this.m_icon_empty.width = 46f;
			this.m_icon_empty.height = 54f;
			this.m_icon_empty.icon_data = new IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profile_cups_empty_cup_counter_icon"),
				m_uv = IconData.RECT_STANDARD,
				m_name = "GUI_Elements/profil/profile_cups_empty_cup_counter_icon"
			};
			this.m_icon_empty.mode = UGUI_Icon.EMode.eOriginal;
			this.addWeight(this.m_icon_empty, 1);
			this.m_icon_cup = new UGUI_Icon();
			// The cup icon is a child of the empty icon, placed at (0, 0) with the same 46 by 54
			// size, so it covers it exactly.
			this.m_icon_empty.addChild(this.m_icon_cup);
			this.m_icon_cup.m_name = "m_icon_cup";
			this.m_icon_cup.x = 0f;
			this.m_icon_cup.y = 0f;
			this.m_icon_cup.width = 46f;
			this.m_icon_cup.height = 54f;
			this.m_icon_cup.icon_data = new IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profile_cups_bronze_cup_counter_icon"),
				m_uv = IconData.RECT_STANDARD,
				m_name = "GUI_Elements/profil/profile_cups_bronze_cup_counter_icon"
			};
			this.m_icon_cup.mode = UGUI_Icon.EMode.eOriginal;
			this.m_icon_x = new UGUI_Icon();
			this.addChild(this.m_icon_x);
			this.m_icon_x.m_name = "m_icon_x";
			this.m_icon_x.width = 15f;
			this.m_icon_x.height = 12f;
			this.m_icon_x.padding_left = 5f;
			this.m_icon_x.padding_right = 0f;
			this.m_icon_x.padding_top = 0f;
			this.m_icon_x.padding_bottom = 0f;
			this.m_icon_x.icon_data = new IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/buff_multiplier"),
				m_uv = IconData.RECT_STANDARD,
				m_name = "GUI_Elements/common_new/buff_multiplier"
			};
			this.m_icon_x.mode = UGUI_Icon.EMode.eOriginal;
			this.addWeight(this.m_icon_x, 2);
			this.m_label_counter = new UGUI_Label();
			this.addChild(this.m_label_counter);
			this.m_label_counter.m_name = "m_label_counter";
			this.m_label_counter.width_mode = ESizeMode.eWrap;
			this.m_label_counter.height_mode = ESizeMode.eWrap;
			this.m_label_counter.text = "10";
            this.m_label_counter.text_horizontal_alignment = EPositioning.eCenter;
			this.m_label_counter.rich_text = false;
			this.m_label_counter.clip_text = false;
			this.m_label_counter.max_lines = 0;
			LHFonts.applyDefinition(this.m_label_counter, 2);
			this.m_label_counter.font_size = 19;
			this.addWeight(this.m_label_counter, 3);
		}

		private void decorateMe()
		{
		}
	}

	/// <summary>
	/// A title panel with round buttons 50 units in from each side, a centered column of two
	/// labels, and a label anchored to the bottom edge.
	/// </summary>
	public class UGUI_CupSelection : UGUI_RelativeLayout
	{
		public UGUI_ButtonCircleLeft m_button_left;

		public UGUI_ButtonCircleRight m_button_right;

		public UGUI_VBox m_vbox_center;

		public UGUI_Label m_label_at_bottom;

		public UGUI_Label m_label_center_top;

		public UGUI_Label m_label_center_bottom;

		public UGUI_CupSelection()
		{
			x = 100f;
			y = 100f;
			width = 650f;
			height = 100f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			m_button_left = new UGUI_ButtonCircleLeft();
			addChild(this.m_button_left);
			this.m_button_left.m_name = "m_button_left";
			// Positive h_param on the left rule and negative on the right rule keep both buttons
			// 50 units inside the panel edges.
			addRule(m_button_left, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = EPositioning.eLeft,
				v_rule = EPositioning.eCenter,
				h_param = 50f,
				v_param = 0f
			});
			this.m_button_right = new UGUI_ButtonCircleRight();
			addChild(this.m_button_right);
			this.m_button_right.m_name = "m_button_right";
			addRule(m_button_right, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = EPositioning.eRight,
				v_rule = EPositioning.eCenter,
				h_param = -50f,
				v_param = 0f
			});
			this.m_vbox_center = new UGUI_VBox();
			addChild(this.m_vbox_center);
			this.m_vbox_center.m_name = "m_vbox_center";
			this.m_vbox_center.width_mode = ESizeMode.eWrap;
			this.m_vbox_center.height_mode = ESizeMode.eWrap;
			this.m_vbox_center.padding_left = 0f;
			this.m_vbox_center.padding_right = 0f;
			this.m_vbox_center.padding_top = 0f;
			this.m_vbox_center.padding_bottom = 0f;
			this.m_vbox_center.gaps = 0f;
			this.m_vbox_center.auto_layout = EPositioning.eCenter;
			addRule(m_vbox_center, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f
			});
			this.m_label_center_top = new UGUI_Label();
			this.m_vbox_center.addChild(this.m_label_center_top);
			this.m_label_center_top.m_name = "m_label_center_top";
			this.m_label_center_top.x = 100f;
			this.m_label_center_top.y = 100f;
			this.m_label_center_top.width_mode = ESizeMode.eWrap;
			this.m_label_center_top.height_mode = ESizeMode.eWrap;
			this.m_label_center_top.text = "Trociny";
			this.m_label_center_top.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_label_center_top.rich_text = false;
			this.m_label_center_top.clip_text = false;
			this.m_label_center_top.max_lines = 0;
			LHFonts.applyDefinition(this.m_label_center_top, 11);
			this.m_label_center_top.font_size = 27;
			this.m_vbox_center.addWeight(this.m_label_center_top, 10);
			this.m_label_center_bottom = new UGUI_Label();
			this.m_vbox_center.addChild(this.m_label_center_bottom);
			this.m_label_center_bottom.m_name = "m_label_center_bottom";
			this.m_label_center_bottom.x = 100f;
			this.m_label_center_bottom.y = 100f;
			this.m_label_center_bottom.width_mode = ESizeMode.eWrap;
			this.m_label_center_bottom.height_mode = ESizeMode.eWrap;
			this.m_label_center_bottom.text = "RANGA-DEBIUTANCI - JELENIE, LISY, DZIKI";
			this.m_label_center_bottom.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_label_center_bottom.rich_text = false;
			this.m_label_center_bottom.clip_text = false;
			this.m_label_center_bottom.max_lines = 0;
			LHFonts.applyDefinition(this.m_label_center_bottom, 2);
			this.m_label_center_bottom.font_size = 22;
			this.m_vbox_center.addWeight(this.m_label_center_bottom, 20);
			this.m_label_at_bottom = new UGUI_Label();
			this.addChild(this.m_label_at_bottom);
			this.m_label_at_bottom.m_name = "m_label_at_bottom";
			this.m_label_at_bottom.x = 100f;
			this.m_label_at_bottom.y = 100f;
			this.m_label_at_bottom.width_mode = ESizeMode.eWrap;
			this.m_label_at_bottom.height_mode = ESizeMode.eWrap;
			this.m_label_at_bottom.text = "12-14.02.2015";
			this.m_label_at_bottom.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_label_at_bottom.rich_text = false;
			this.m_label_at_bottom.clip_text = false;
			this.m_label_at_bottom.max_lines = 0;
			LHFonts.applyDefinition(this.m_label_at_bottom, 2);
			this.m_label_at_bottom.font_size = 22;
			// Draws a 200 by 32 background bitmap, centered horizontally, behind the label.
			this.m_label_at_bottom.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state ="",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_cups_data_bg"),
				m_rectangle = new Rect(0f, 0f, 200f, 32f),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eAbsolute
			}, false);
			addRule(m_label_at_bottom, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eBottom,
				h_param = 0f,
				v_param = 50f
			});
		}

		private void decorateMe()
		{
			// Background for the whole panel; the 3x3 bitmap keeps 10-unit top and bottom borders
			// and has no side borders.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_cups_title_bg"),
				m_rectangle = new Rect(0f, 0f, 596f, 96f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 0f,
				const_right = 0f,
				const_top = 10f,
				const_bottom = 10f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
		}
	}
}
