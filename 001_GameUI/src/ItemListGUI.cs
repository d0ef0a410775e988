/*
 * Shows a horizontal row of entries under a header label, one entry per item, built by a subclass
 * through CreateListEntry. A previous and a next arrow page through the row when it is too wide.
 * Items arrive through itemsList or RefreshContent, which copy them and mark them dirty; the next
 * commitProperties rebuilds every entry, and the next updateDisplayList records the width and
 * decides which entries and arrows show. Arrow clicks only move m_first and request another
 * display pass.
 */
using System;
using System.Collections.Generic;
using UGUI;

public abstract class ItemListGUI<T> : HeaderVBoxGUI, ITypedRefreshable<List<T>>
{
	private const int PADDING_DEFAULT = 15;
	private const int MinFirst = 0;

	protected UGUI.UGUI_Spacer m_spacer;
	public UGUI.UGUI_HBox m_hBoxItemsAndArrows;
	public UGUI.UGUI_HBox m_itemsBox;
	
	protected ArrowGUI m_previousButton;
	protected ArrowGUI m_nextButton;

	private UGUI_Component.EPositioning m_itemsLayout; // Alignment of the entries inside the central itemBox
	private bool m_dirtyItemsLayout;

	/// <summary>
	/// Entries in the same order as m_itemsList; paging and visibility work on this list.
	/// </summary>
	protected List<ItemListEntry<T>> m_items = new List<ItemListEntry<T>>();
	private List<T> m_itemsList = new List<T>();
	private bool m_dirtyItemsList;
	private UGUI.UGUI_Spacer m_spacer_left;
	private UGUI.UGUI_Spacer m_spacer_right;

	private float m_availableWidth = 0f;
	private int m_first = 0; // index of the first displayed item

	public ItemListGUI(UGUI_Component.EPositioning itemslayout)
	{
		m_name = "ItemListGUI";
		percent_width = 100f;
		percent_height = 100f;
		auto_layout = UGUI_Component.EPositioning.eCenter;
		itemsLayout = itemslayout;
	}

	public UGUI_Component.EPositioning itemsLayout
	{
		get{return m_itemsLayout;}
		set
		{
			if(m_itemsLayout != value)
			{
				m_itemsLayout = value;
				m_dirtyItemsLayout = true;
				invalidateProperties();
			}
		}
	}

	/// <summary>
	/// Reads and writes the item box gap, 15 by default. Before createChildren the box is null, so
	/// reads give 0 and writes are dropped.
	/// </summary>
	public float itemsGaps
	{
		get
		{
			if(m_itemsBox != null)
				return m_itemsBox.gaps;
			else
				return 0;
		}

		set
		{
			if(m_itemsBox != null)
				m_itemsBox.gaps = value;
		}
	}

	protected abstract ItemListEntry<T> CreateListEntry();
	// called by super.create_children()
	public override void createChildren()
	{
        base.createChildren();

		m_header = new UGUI_Label()
		{
			m_name = "ItemListGUI.m_header",
            font_name = "Arial_Bold",
			font_size = 18,
			content_color = UnityEngine.Color.white,
			show_text_shadow = true,
			shadow_color = UnityEngine.Color.black,
            shadow_offset = new UnityEngine.Vector2(1, 1),
			percent_width = 100f,
			percent_height = 100f,
			text_horizontal_alignment = UGUI_Component.EPositioning.eLeft,
		};
		addChild(m_header);
		m_spacer = new UGUI_Spacer { height = PADDING_DEFAULT };
		addChild(m_spacer);

		m_hBoxItemsAndArrows = new UGUI_HBox
		{
			m_name = "ItemListGUI.m_hBoxItemsAndArrows",
			percent_width = 100f,
			height_mode = UGUI_Component.ESizeMode.eWrap,
            gaps = 1,
			auto_layout = UGUI_Component.EPositioning.eCenter,
		};

		addChild(m_hBoxItemsAndArrows);

		// Fills both arrow fields from the shared texture path; the click handlers stop
		// propagation, so a page turn does not bubble up to enclosing components.
		ArrowGUI.CreateArrowsButtons("GUI_Elements/common/related_arrow", out m_previousButton, out m_nextButton);
		m_previousButton.addEventListener(UGUI_Event.EType.eClick, clickPreviousPage);
		m_nextButton.addEventListener(UGUI_Event.EType.eClick, clickNextPage);

		m_itemsBox = new UGUI_HBox
		{
			m_name = "ItemListGUI.m_itemsBox",
			percent_width = 100f,
			height_mode = UGUI_Component.ESizeMode.eWrap,
			gaps = PADDING_DEFAULT,
			auto_layout = UGUI_Component.EPositioning.eCenter,
		};
		
		m_hBoxItemsAndArrows.addChild(m_previousButton);
		m_hBoxItemsAndArrows.addChild(m_itemsBox);
		m_hBoxItemsAndArrows.addChild(m_nextButton);
	}

	// ITypedRefreshable<List<T>>
	public List<T> itemsList
	{
		get {return m_itemsList;}
		// Copies the items rather than keeping the caller's list, so later changes to that list
		// need another set to show; AddRange throws ArgumentNullException on null.
		set
		{
			m_itemsList.Clear();
			m_itemsList.AddRange(value);

			m_dirtyItemsList = true;
			invalidateProperties();
		}
	}

	public void RefreshContent(List<T> items)
	{
		itemsList = items;
	}

	private void refreshItemsList()
	{
		m_itemsBox.clearChildren();
		m_items.Clear();

        // SPACER HACK
        // add empty spacer to center the list depending on alignigment (if list is smaller than the box)
        // add children
        ItemListEntry<T> itemEntry;
		// The left spacer shows for right or center alignment and the right spacer for left or
		// center, so eCenter shows both and eLeft or eRight shows one.
		m_itemsBox.addChild(m_spacer_left = new UGUI.UGUI_Spacer { height = 1, visible = (itemsLayout == UGUI_Component.EPositioning.eRight || itemsLayout == UGUI_Component.EPositioning.eCenter) });
		foreach (T item in itemsList)
		{
			itemEntry = CreateListEntry();
			m_itemsBox.addChild(itemEntry as UGUI_Component);
			m_items.Add(itemEntry);
			itemEntry.RefreshContent(item);
		}
		m_itemsBox.addChild(m_spacer_right = new UGUI.UGUI_Spacer { height = 1, visible = (itemsLayout == UGUI_Component.EPositioning.eLeft || itemsLayout == UGUI_Component.EPositioning.eCenter) });

		// An empty list hides the whole item box, and every rebuild returns to the first page.
		m_itemsBox.visible = (itemsList.Count == 0 ? false : true);
		m_first = 0;

		invalidateDisplayList();
	}

	// override
	public override void commitProperties()
	{
		base.commitProperties();
		if(m_dirtyItemsList)
		{
			m_dirtyItemsList = false;
			refreshItemsList();
		}

		// The spacers exist only after a first rebuild; before that the flag is just cleared, and
		// refreshItemsList reads itemsLayout when it runs.
		if(m_dirtyItemsLayout)
		{
			m_dirtyItemsLayout = false;

            // SPACER HACK
			if(m_spacer_left != null)
			{
				m_spacer_left.visible = (itemsLayout == UGUI_Component.EPositioning.eRight || itemsLayout == UGUI_Component.EPositioning.eCenter);
				m_spacer_right.visible = (itemsLayout == UGUI_Component.EPositioning.eLeft || itemsLayout == UGUI_Component.EPositioning.eCenter);
			}
		}
	}

	public override void updateDisplayList(float unscaled_width, float unscaled_height)
	{
        m_availableWidth = unscaled_width;
		// Visibility is decided before the base layout pass runs.
		refreshVisibility();
		base.updateDisplayList(unscaled_width, unscaled_height);
	}

	private void refreshVisibility()
	{
		// Before the first layout the width is 0, so both arrows stay hidden.
		if(m_items.Count == 0 || m_availableWidth == 0)
		{
			m_previousButton.visible = false;
			m_nextButton.visible = false;
		}
		else
		{
			// The total is entry widths plus one gap between each pair: 3 entries of 100 with gaps
			// of 15 need -15 + 3 × 115 = 330.
			float needed_w = m_items.Count > 0 ? (-itemsGaps) : (0);
			foreach(ItemListEntry<T> entry in m_items)
				needed_w += entry.ConstantWidth + itemsGaps;

			if(needed_w <= m_availableWidth)
			{
				// single page, no arrow
				m_previousButton.visible = false;
				m_nextButton.visible = false;
				foreach(ItemListEntry<T> entry in m_items)
					(entry as UGUI_Component).visible = true;

			}
			else
			{
				// The budget starts with both arrows and one gap, 55 for arrows of 20. With 300
				// available and entries of 100 adding 115 each, the running totals reach 170 and
				// 285, which fit, while a third entry would reach 400. So two entries show and
				// next stays enabled.
				float current_w = 0;
				// two arrows, first of last page
				m_previousButton.visible = true;
				// Previous is disabled on the first page but stays visible.
				m_previousButton.enabled = (m_first > 0);
				current_w += m_previousButton.ConstantWidth + itemsGaps;

				current_w += m_nextButton.ConstantWidth;

				int i=0;
				for(; i<m_first; ++i)
					(m_items[i] as UGUI_Component).visible = false;

                // updated <= to < (fixed off by one bug)
				for(; i<m_items.Count && (current_w + m_items[i].ConstantWidth + itemsGaps) < m_availableWidth; ++i)
				{
					current_w += m_items[i].ConstantWidth + itemsGaps;
					(m_items[i] as UGUI_Component).visible = true;
				}

				m_nextButton.visible = true;
				// Next is enabled while some entry after the visible ones is left.
				m_nextButton.enabled = (i < m_items.Count);
				for(; i<m_items.Count; ++i)
					(m_items[i] as UGUI_Component).visible = false;
			}
		}
	}
	/// <summary>
	/// Next clicks can move the start up to the last entry, so the last page may show a single
	/// item.
	/// </summary>
	private int MaxFirst {get {return m_items.Count-1;}}

	private void clickPreviousPage(UGUI_Event ev)
	{
		ev.stop_propagation = true;
		if(m_first > 0)
		{
			--m_first;
			invalidateDisplayList();
		}
	}
	private void clickNextPage(UGUI_Event ev)
	{
		ev.stop_propagation = true;
		if(m_first < MaxFirst)
		{
			++m_first;
			invalidateDisplayList();
		}
	}
}
