/*
 * Creates UI objects under the root canvas and orders them by sort layer, and offers canvas-based
 * coordinate helpers. The canvas is found by name, then cached along with its RectTransform.
 * Instantiation parents to the canvas by default and makes particles and animators run on unscaled
 * time. It then inserts the object among its siblings by SortLayer, so higher layers draw later.
 */
using UnityEngine;
using Gui;
using System;
using UnityEngine.UI;

public static class GuiUtils
{
	private static Canvas m_canvas;
	private static RectTransform m_canvasRectTransform;

	/// <summary>
	/// Whether the old immediate-mode GUI is in use; the states switch it.
	/// </summary>
	public static bool oldGuiActive = false;


	/// <summary>
	/// Only the order of these values matters, since sibling placement compares them.
	/// </summary>
	public enum SortLayer
	{
		FALLBACK_BACKGROUND = 0,
		BACKGROUND = 10,
		MAIN = 20,
		OVER_MAIN = 30,
		TOP_BAR = 40,
		UNDER_POPUP = 45,
		POPUP = 50,
		TOOLTIP = 60,
		MASK = 70,
		OVER_MASK = 80,
		TUTOR_WISDOM = 90,
		TUTORIAL_HINTS = 100,
		ABOVE_ALL_ELSE = 200
	}

	public static GameObject instantiateGui(String resourcePrefabPath, Transform parentTransform = null, SortLayer sortLayer = SortLayer.MAIN)
	{ 
		GameObject template = Utils.ResourcesLoad<GameObject>(resourcePrefabPath);
		return instantiateGuiFromTemplate(template, parentTransform, sortLayer);
	}

	public static GameObject instantiateGuiFromTemplate(GameObject guiTemplate, Transform parentTransform = null, SortLayer sortLayer = SortLayer.MAIN)
	{
		// This overload parents the object, adjusts its timing and activates it; the sort layer is
		// applied afterwards.
		GameObject obj = instantiateGui(guiTemplate, parentTransform);

		SortLayerComponent sortLayerComponent = obj.GetComponent<SortLayerComponent>();

		if (sortLayerComponent == null) {
			sortLayerComponent = obj.AddComponent<SortLayerComponent>();
		}

		sortLayerComponent.sortLayer = sortLayer;

		// find highest sortingLayer parent index so that any gui always goes on top of all other gui
		Transform parent = obj.transform.parent;
		int i = 0;
		// The new object is the last child when this runs, so the loop stops at the first sibling
		// that has no SortLayerComponent or has a higher layer. With siblings MAIN then POPUP, an
		// OVER_MAIN object lands between them; if nothing stops the loop, the object stays last.
		for (; i < parent.childCount; i++) {
			GameObject childObj = parent.GetChild(i).gameObject;
			if (childObj.GetComponent<SortLayerComponent>() == null || childObj.GetComponent<SortLayerComponent>().sortLayer > sortLayer) {
				break;
			}
		}
		obj.transform.SetSiblingIndex(i);

		return obj;
	}

	public static Canvas canvas {
		get {
			// Unity's null check also treats a destroyed canvas as null, so the canvas is looked
			// up again; a missing object or component throws.
			if (m_canvas == null) {
				var canvasGo = GameObject.Find("Canvas");

				if (canvasGo == null) {
					throw new Exception("Root Canvas GameObject element not present");
				}

				m_canvas = canvasGo.GetComponent<Canvas>();

				if (m_canvas == null) {
					throw new Exception("Root Canvas UI component not present");
				}
			}

			return m_canvas;
		}
	}

	public static RectTransform canvasRectTransform {
		get {
			if (m_canvasRectTransform == null) {
				m_canvasRectTransform = canvas.GetComponent<RectTransform>();
			}

			return m_canvasRectTransform;
		}
	}

	public static GameObject instantiateGui(GameObject guiTemplate, Transform parentTransform = null)
	{

		GameObject instance = GameObject.Instantiate(guiTemplate);

		if (parentTransform == null) {
			parentTransform = canvas.transform;
		}

		// False keeps the prefab's local layout values instead of preserving its world position.
		instance.transform.SetParent(parentTransform, false);

		foreach (ParticleSystem ps in instance.GetComponentsInChildren<ParticleSystem>()) {
			if (ps.gameObject.GetComponent<UnscaledTimeParticle>() == null) {
				ps.gameObject.AddComponent<UnscaledTimeParticle>();
			}
		}

		foreach (Animator a in instance.GetComponentsInChildren<Animator>()) {
			// Unscaled time keeps GUI animations running when Time.timeScale is zero.
			a.updateMode = AnimatorUpdateMode.UnscaledTime;
		}

		instance.SetActive(true);

		return instance;
	}

	public static float dpi {
		get {
			// Screen.dpi is 0 when the platform cannot report it, so a fixed fallback is returned.
			if (Screen.dpi == 0) {
				return 294f;
			}
			return Screen.dpi;
		}
	}

	public static Rect getRectInScreenSpace(RectTransform rectTransform)
	{
		var worldCorners = new Vector3[4];
		rectTransform.GetWorldCorners(worldCorners);

		var screenRect = new Rect();
		Vector2 pos = RectTransformUtility.WorldToScreenPoint(GuiUtils.canvas.worldCamera, worldCorners[0]);
		// The rect starts as a zero-size rect at corner 0, and the loop widens it to the
		// screen-space bounds of all four corners.
		screenRect.max = pos;
		screenRect.min = pos;

		for (int i = 1; i < 4; ++i) {
			pos = RectTransformUtility.WorldToScreenPoint(GuiUtils.canvas.worldCamera, worldCorners[i]);
			if (pos.x < screenRect.xMin) {
				screenRect.xMin = pos.x;
			} else if (pos.x > screenRect.xMax) {
				screenRect.xMax = pos.x;
			}

			if (pos.y < screenRect.yMin) {
				screenRect.yMin = pos.y;
			} else if (pos.y > screenRect.yMax) {
				screenRect.yMax = pos.y;
			}
		}

		return screenRect;
	}

	public static void destroyChildren(Transform parent)
	{
		foreach (Transform child in parent) {
			// Destroy is deferred to the end of the frame, so the children still exist until then.
			GameObject.Destroy(child.gameObject);
		}
	}

	public static Vector3 fromScreenSpaceToWorldSpace(Vector2 input)
	{
		Vector3 output;
		// Projects the screen point onto the canvas plane through the canvas camera.
		RectTransformUtility.ScreenPointToWorldPointInRectangle(canvasRectTransform, input, GuiUtils.canvas.worldCamera, out output);
		return output;
	}

	public static Rect canvasRect()
	{
		return canvas.pixelRect;
	}

	public static void setFlag(Image flag, string lang)
	{
		if (lang == null) {
			Log.Error("lang is null");
			return;
		}

		// Sprites are looked up by upper-cased language code, and a missing sprite hides the flag
		// image.
		Sprite sprite = Utils.ResourcesLoad<Sprite>("guiImages/common/flags/" + lang.ToUpper(), true);
		if (sprite == null) {
			flag.gameObject.SetActive(false);
		} else {
			flag.sprite = sprite;
		}
	}
}
