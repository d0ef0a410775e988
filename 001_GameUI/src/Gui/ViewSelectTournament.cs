/*
 * Horizontal carousel for picking a tournament region. setRegions builds one card per
 * RegionDescription from the prefab, and update, which steps by unscaled frame time, turns a drag
 * into a one-card selection change once the drag ends and eases the row so the selected card sits
 * centred. Arrow buttons and card clicks go through onSlotClick, which either selects another card
 * or, on the already selected unlocked card, reports JOIN. Selection changes pass through
 * selectRegion, which fires the animator triggers and reports SELECT, and updateSlots then
 * recolours, scales and shadows every card.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;

using Locations;
using Model;

namespace Gui
{
	public class ViewSelectTournament : ViewBase<ConnectorSelectTournament>
	{
		public class RegionDescription
		{
			public Region region;
			public bool unlocked;
			public ConnectorTournamentRegion slot;
		}
		
		/// <summary>
		/// Kept across setRegions, which reads regions[selectedRegionIndex], so any list passed in
		/// must be longer than this index.
		/// </summary>
		private int selectedRegionIndex = 0;
		private OnUserAction onUserAction;
		private float slotWidth;
		/// <summary>
		/// Pending move taken from the drag, always -1, 0 or 1; applied and reset to 0 on the first
		/// update after the drag ends.
		/// </summary>
		private int changeSelection = 0;

		public ViewSelectTournament(OnUserAction onUserAction) : base("GUI/Tournaments/selectTournament", GuiUtils.SortLayer.MAIN)
		{
			// Width of one card, used in update as the distance between neighbouring card centres.
			this.slotWidth = connector.regionPrefab.GetComponent<LayoutElement>().preferredWidth;
			// Half the viewport minus half a card on each side lets the first and last cards reach
			// the centre; a viewport of 800 with cards of 200 gives padding 300.
			var padHeight = Mathf.RoundToInt(connector.scroll.viewport.GetWidth() / 2f - slotWidth / 2f);
			connector.content.padding = new RectOffset(padHeight, padHeight, 0, 0);
			connector.arrowLeft.onClick.AddListener(onLeftArrow);
			connector.arrowRight.onClick.AddListener(onRightArrow);
			this.onUserAction += onUserAction;
		}

		public Region getSelectedRegion()
		{
			// An index outside the list, as before any regions are set, gives null instead of an
			// exception.
			if (selectedRegionIndex >= 0 && selectedRegionIndex < regions.Count)
			{
				return regions[selectedRegionIndex].region;
			}
			return null;
		}

		public bool isSelectedRegionUnlocked()
		{
			if (selectedRegionIndex >= 0 && selectedRegionIndex < regions.Count)
			{
				return regions[selectedRegionIndex].unlocked;
			}
			return false;
		}

		public UnityEngine.UI.Button infoButton
		{
			get { return connector.buttonInfo; }
		}

		private List<RegionDescription> regions = new List<RegionDescription>();

		public void update()
		{
			if (regions == null)
				return;

			var rt = connector.content.transform as RectTransform;
			var pos = rt.anchoredPosition;
			// Distance between the first and last card centres; five cards of 200 give 800.
			var dx = (regions.Count - 1) * slotWidth;

			// update while dragging
			if (connector.scrollDragState.isDragging)
			{
				var dragDt = connector.scrollDragState.pointerData.delta.x;
				// Only the first movement of a drag or a reversal of direction replaces the
				// pending move, so continuing the same way keeps it.
				if (changeSelection * dragDt < 0 || changeSelection == 0)
				{
					// Delta over sensitivity, clamped to ±1 and rounded: with sensitivity 2 a
					// delta of -3 gives -1, while 0.8 gives 0.4 which rounds to 0.
					changeSelection = Mathf.RoundToInt(Mathf.Clamp(dragDt / connector.scrollSensitivity, -1f, 1f));
				}
			}
			else
			{
				if (changeSelection != 0)
				{
					// Subtracting means a rightward drag (positive) moves to the previous card; at
					// either end the clamp keeps the index, yet selectRegion still reports SELECT.
					selectRegion(Mathf.Clamp(selectedRegionIndex - changeSelection, 0, regions.Count - 1));
					changeSelection = 0;
					updateSlots();
				}

				// auto align to selected element
				var targetPos = dx / 2f - slotWidth * selectedRegionIndex;
				var pDist = pos.x - targetPos;
				// A gap of one unit or less counts as aligned.
				if (Mathf.Abs(pDist) > 1f)
				{
					// Moves at most 5000 units per second of unscaled time, so alignment keeps
					// running when the time scale is zero.
					var aspeed = Time.unscaledDeltaTime * 5000f;
					rt.anchoredPosition = new Vector2(pos.x - Mathf.Clamp(pDist, -aspeed, aspeed), pos.y);
				}
			}
		}

		private void onLeftArrow()
		{
			// At the first card the clamp targets the current card, which onSlotClick treats as a
			// join attempt; the right arrow behaves the same at the last card.
			onSlotClick(Mathf.Max(selectedRegionIndex - 1, 0));
		}

		private void onRightArrow()
		{
			onSlotClick(Mathf.Min(selectedRegionIndex + 1, regions.Count - 1));
		}

		/// <summary>
		/// Animator triggers fire only when the index changes, but SELECT is reported on every
		/// call; callers run updateSlots themselves afterwards.
		/// </summary>
		public void selectRegion(int index)
		{
			if (selectedRegionIndex != index)
			{
				regions[selectedRegionIndex].slot.animator.SetTrigger("Deselect");
				
				regions[index].slot.animator.SetTrigger("Select");
				
				selectedRegionIndex = index;
			}
			onUserAction(new UserAction{action = UserAction.EAction.SELECT, region = regions[selectedRegionIndex]});
		}

		public void setRegions(List<RegionDescription> regions)
		{
			this.regions = regions;
			// Old cards go before new ones are built; createSlot writes each new card back into
			// its RegionDescription.slot.
			GuiUtils.destroyChildren(connector.content.transform);
			for(var i = 0; i < regions.Count; i++)
			createSlot(i, regions[i]);
			updateSlots();
			// Marks the starting card directly, since selectRegion would skip an index that has
			// not changed.
			regions[selectedRegionIndex].slot.animator.SetTrigger("Select");
		}

		private void updateSlots()
		{
			for(int i = 0; i < regions.Count; i++)
			{
				var selected = selectedRegionIndex == i;
				var rs = regions[i];
				var slot = rs.slot;
				// Unlocked cards use dark backgrounds with light text unless selected; locked
				// cards get a red availability strip and black text, and any selected card gets a
				// yellow name strip.
				if (rs.unlocked)
				{
					slot.availabilityBg.color = slot.dark;
					slot.nameBg.color = selected? slot.yellow : slot.dark;
					slot.textName.color = selected? slot.black : slot.lightGray;
				}
				else
				{
					slot.availabilityBg.color = slot.red;
					slot.nameBg.color = selected? slot.yellow : slot.gray;
					slot.textName.color = slot.black;
				}
				// The selected card is drawn at 1.4 times size; only the card just left of it
				// shows leftShadow and only the one just right shows rightShadow.
				slot.transform.localScale = selected? new Vector3(1.4f, 1.4f, 1.4f) : new Vector3(1f, 1f, 1f);
				slot.leftShadow.SetActive(false);
				slot.rightShadow.SetActive(false);
				if (i == selectedRegionIndex - 1)
				{
					slot.leftShadow.SetActive(true);
				}
				else if (i == selectedRegionIndex + 1)
				{
					slot.rightShadow.SetActive(true);
				}
			}
		}

		private void onSlotClick(int index)
		{
			// A click on the selected card reports JOIN only if its region is unlocked; a click on
			// any other card selects it.
			if (selectedRegionIndex == index)
			{
				if (regions[selectedRegionIndex].unlocked)
				{
					onUserAction(new UserAction{action = UserAction.EAction.JOIN});
				}
			}
			else
			{
				selectRegion(index);
				updateSlots();
			}
		}

		public delegate void OnUserAction(UserAction action);

		public class UserAction
		{
			public enum EAction
			{
				SELECT, JOIN
			}

			public EAction action;
			public RegionDescription region;
		}

		private ConnectorTournamentRegion createSlot(int index, RegionDescription region)
		{
			var slotObj = GuiUtils.instantiateGui(connector.regionPrefab, connector.content.transform);
			var slot = slotObj.GetComponent<ConnectorTournamentRegion>();

			string description;
			float gray = 0;
			if (region.unlocked)
			{
				description = "unlocked.description";
				gray = 0;
			}
			else
			{
				description = "locked.description";
				gray = 1;
			}
			// The material is copied so the _Grayscale value, 0 when unlocked and 1 when locked,
			// applies to this card alone rather than to every card sharing the prefab material.
			var regionIconMaterial = Object.Instantiate(slot.icon.image.material);
			regionIconMaterial.SetFloat("_Grayscale", gray);
            slot.icon.image.material = regionIconMaterial;
			slot.icon.path = region.region.getPathToTournamentIcon();
			// The key becomes tournament.region.unlocked.description or
			// tournament.region.locked.description.
			slot.availability.text = Common.GetText("tournament.region." + description);
			slot.textName.text = region.region.Name;
			region.slot = slot;

			// Each card's click listener reports its own list index.
			var tmpIdx = index;
			slot.button.onClick.AddListener(() => onSlotClick(tmpIdx));

			return slot;
		}
	}
}
