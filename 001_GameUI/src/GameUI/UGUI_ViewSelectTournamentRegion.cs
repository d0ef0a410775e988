/*
 * Shows an ordered list of tournament regions three at a time in left, centre and right tiles,
 * with arrow buttons that move the window by one region. The setters for the list, the selected
 * index and the first visible index only store the value, raise a dirty flag and call
 * invalidateProperties. commitProperties later redraws the tiles and the arrow states in one pass.
 * Clicking a tile makes its region the selection and reports a UserAction to a single listener:
 * SELECT when the tile was not yet selected, JOIN when it already was. Locked regions get a lock
 * icon, locked fonts and a disabled tile.
 */
using Championships;
using Locations;
using UGUI;
using UnityEngine;

using System;
using System.Collections.Generic;

namespace GameUI
{
    //-- UGUI_ViewSelectTournamentRegion View -----------------------------------

    public class UGUI_ViewSelectTournamentRegion : UGUI_SelectTournamentRegion
    {
        public class UserAction
        {
            public enum EAction
            {
                SELECT,
                JOIN
            };

            public EAction action;
            public Locations.Region region;
        };

        public delegate void OnUserAction(UserAction action);
        /// <summary>
        /// Single listener slot, so assigning replaces any earlier listener; a tile click still
        /// changes the selection when it is null.
        /// </summary>
        public OnUserAction m_listenerOnUserAction = null;

        public class RegionDescription
        {
            public Locations.Region region;
            public bool unlocked;
        };

        /// <summary>
        /// The setter copies the elements into the view's own list, so later changes to the
        /// caller's list have no effect. The getter hands out that internal list, and edits made
        /// through it raise no dirty flag, so assign a new list to force a redraw.
        /// </summary>
        public List<RegionDescription> regions
        {
            get { return m_regions; }
            set
            {
                m_regions.Clear();
                m_regions.AddRange(value);
                m_dirtyRegions = true;
                invalidateProperties();
            }
        }

        public Locations.Region getSelectedRegion()
        {
            // Gives null when no valid region is selected, e.g. index -1, or index 4 after the
            // list shrank to 3 regions.
            return (selectedRegionIndex >= 0 && selectedRegionIndex < regions.Count) ? regions[selectedRegionIndex].region : null;
        }

        /// <summary>
        /// Not range-checked; refreshRegions simply highlights no tile when the index matches none
        /// of the three visible positions.
        /// </summary>
        public int selectedRegionIndex
        {
            get { return m_selectedRegionIndex; }
            set
            {
                m_selectedRegionIndex = value;
                m_dirtyFirstRegion = true;
                invalidateProperties();
            }
        }

        public int firstVisibleRegionIndex
        {
            get { return m_firstVisibleRegionIndex; }
            set
            {
                m_firstVisibleRegionIndex = value;
                m_dirtyFirstRegion = true;
                invalidateProperties();
            }
        }

        public override void createChildren()
        {
            base.createChildren();

            m_button_left.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(onClickLeft));
            m_button_right.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(onClickRight));

            m_tile_left.mouse_opaque = true;
            m_tile_left.generate_click = true;
            // The second argument is true when this tile is not the current selection, which makes
            // the click a SELECT; clicking the tile that is already selected gives JOIN.
            m_tile_left.addEventListener(UGUI_Event.EType.eClick, delegate (UGUI_Event ev)
            {
                processTileClick(firstVisibleRegionIndex, selectedRegionIndex != firstVisibleRegionIndex);
            });

            m_tile_center.mouse_opaque = true;
            m_tile_center.generate_click = true;
            m_tile_center.addEventListener(UGUI_Event.EType.eClick, delegate (UGUI_Event ev)
            {
                processTileClick(firstVisibleRegionIndex + 1, selectedRegionIndex != (firstVisibleRegionIndex + 1));
            });

            m_tile_right.mouse_opaque = true;
            m_tile_right.generate_click = true;
            m_tile_right.addEventListener(UGUI_Event.EType.eClick, delegate (UGUI_Event ev)
            {
                processTileClick(firstVisibleRegionIndex + 2, selectedRegionIndex != (firstVisibleRegionIndex + 2));
            });
        }

        public override void commitProperties()
        {
            base.commitProperties();

            // A new region list scrolls back to the start, while selectedRegionIndex is kept and
            // now points into the new list by position.
            if (m_dirtyRegions)
            {
                m_dirtyRegions = false;
                firstVisibleRegionIndex = 0;
                m_dirtyFirstRegion = true;
            }

            // Tiles and arrows are redrawn together because both depend on the first visible index
            // and the list length.
            if (m_dirtyFirstRegion)
            {
                m_dirtyFirstRegion = false;
                refreshRegions();
                refreshButtons();
            }
        }

        private void refreshRegions()
        {
            // Each of the three slots is filled only if its index lies inside the list; otherwise
            // its tile is hidden. For example, with 2 regions and first index 0 the right tile
            // (index 2) is hidden.
            if (firstVisibleRegionIndex >= 0 && firstVisibleRegionIndex < regions.Count)
            {
                setupRegionTile(m_tile_left, regions[firstVisibleRegionIndex], selectedRegionIndex == firstVisibleRegionIndex);
            }
            else
            {
                m_tile_left.visible = false;
            }

            if ((firstVisibleRegionIndex + 1) >= 0 && (firstVisibleRegionIndex + 1) < regions.Count)
            {
                setupRegionTile(m_tile_center, regions[firstVisibleRegionIndex + 1], selectedRegionIndex == (firstVisibleRegionIndex + 1));
            }
            else
            {
                m_tile_center.visible = false;
            }

            if ((firstVisibleRegionIndex + 2) >= 0 && (firstVisibleRegionIndex + 2) < regions.Count)
            {
                setupRegionTile(m_tile_right, regions[firstVisibleRegionIndex + 2], selectedRegionIndex == (firstVisibleRegionIndex + 2));
            }
            else
            {
                m_tile_right.visible = false;
            }
        }

        private void setupRegionTile(UGUI_TournamentRegionTile uiTile, RegionDescription region, bool selected)
        {
            uiTile.visible = true;

            uiTile.m_icon_lock.visible = region.unlocked == false;

            // Unlocked tiles are enabled; the selected one gets its own top-label font and a
            // full-brightness icon, while unselected ones are tinted to 0.7 grey.
            if (region.unlocked)
            {
                uiTile.enabled = true;

                if (selected)
                {
                    LHFonts.applyDefinition(uiTile.m_label_top, LHFonts.ID.TARGET_LIST_CIRCULARPRO_CB_22Y);
                    uiTile.m_icon_region.content_color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                }
                else
                {
                    LHFonts.applyDefinition(uiTile.m_label_top, LHFonts.ID.TARGET_LIST_CIRCULARPRO_CB_22W);
                    uiTile.m_icon_region.content_color = new Color(.7f, .7f, .7f, 1.0f);
                }
                LHFonts.applyDefinition(uiTile.m_label_middle, LHFonts.ID.TARGET_LIST_CIRCULARPRO_CB_22W);
            }
            else
            {
                // Locked regions disable the tile and use the locked fonts; the icon keeps full
                // colour because calculateRegionIconPath already switches to the locked icon.
                uiTile.enabled = false;

                LHFonts.applyDefinition(uiTile.m_label_top, LHFonts.ID.LOCATION_STORE_REGION_DESCRIPTION);
                LHFonts.applyDefinition(uiTile.m_label_middle, LHFonts.ID.LOCATION_STORE_REGION_LOCKED_INFO);
                uiTile.m_icon_region.content_color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }

            uiTile.m_label_top.text = region.region.Name;
            uiTile.m_label_middle.text = calculateMiddleText(region);
            uiTile.m_icon_region.path = calculateRegionIconPath(region);
            uiTile.m_label_border.visible = selected;
        }

        private string calculateMiddleText(RegionDescription description)
        {
            if (description.unlocked)
            {
                return Model.Common.GetText("tournament.region.unlocked.description");
            }
            else
            {
                return Model.Common.GetText("tournament.region.locked.description");
            }
        }

        private PathInAssetBundle calculateRegionIconPath(RegionDescription description)
        {
            if (description.unlocked)
            {
                return description.region.getPathToUnlockedTournamentIcon();
            }
            else
            {
                return description.region.getPathToLockedTournamentIcon();
            }
        }

        private void refreshButtons()
        {
            // These arrow states match the guards in onClickLeft and onClickRight: with 5 regions
            // and first index 2, regions 2 to 4 show, left is enabled and right is disabled since
            // 2+3 < 5 is false.
            m_button_left.enabled = firstVisibleRegionIndex > 0;
            m_button_right.enabled = (firstVisibleRegionIndex + 3) < regions.Count;
        }

        private List<RegionDescription> m_regions = new List<RegionDescription>();
        private bool m_dirtyRegions = false;
        private int m_selectedRegionIndex = 0;

        private int m_firstVisibleRegionIndex = 0;
        private bool m_dirtyFirstRegion = false;

        /// <summary>
        /// Sets the selection first, which schedules the redraw that moves the highlight, then
        /// reports the clicked region. Example: with first index 2 and selection 3, a click on the
        /// centre tile (index 3) sends JOIN, while a click on the left tile sends SELECT and moves
        /// the selection to 2.
        /// </summary>
        private void processTileClick(int clickedTileIndex, bool firstClick)
        {
            selectedRegionIndex = clickedTileIndex;

            if (m_listenerOnUserAction != null)
            {
                m_listenerOnUserAction(new UserAction{ region = regions[clickedTileIndex].region, action = firstClick ? UserAction.EAction.SELECT : UserAction.EAction.JOIN });
            }
        }

        private void onClickRight(UGUI_Event ugui_event)
        {
            // Moves by one only while a region remains beyond the right tile, so button scrolling
            // keeps the first index at or below Count-3.
            if ((firstVisibleRegionIndex + 3) < regions.Count)
            {
                firstVisibleRegionIndex++;
            }
        }

        private void onClickLeft(UGUI_Event ugui_event)
        {
            // Scrolling left stops at index 0.
            if (firstVisibleRegionIndex > 0)
            {
                firstVisibleRegionIndex--;
            }
        }
    }
}
