/*
 * Draws a region map as an animated movie, with a layer of location pointers over it and a title
 * above. Assigning locations copies the descriptions. commitProperties then calls
 * refreshLocations, which removes the old pointers, creates one pointer per description at a
 * position scaled from 1920x1080 coordinates, and stops the movie on a frame chosen from the
 * unlocked locations. After that rebuild, the highlight and selection are applied again to the new
 * pointers. Setting the championship location and calling the tournament methods change icons and
 * labels on existing pointers only. Every frame, onEnterFrame resizes the marker layer to the
 * movie's rectangle so the percent positions follow the map art. Actions from pointers are passed
 * on to the constructor's callback.
 */
using FlashAnimation;
using System.Collections.Generic;
using UnityEngine;

namespace RegionMap
{    
    
public class UGUI_ViewRegionMap : UGUI.UGUI_RelativeLayout
{    
    private bool                                           m_dirtyLocations;
    /// <summary>
    /// Owned copy of the last assigned descriptions; its index order matches the order in which
    /// refreshLocations creates pointers.
    /// </summary>
    private List<LocationDescription>                      m_locations = new List<LocationDescription>();
    private FlashAnimation.FLAMovie                        m_movie;
    private bool                                           m_dirtyMovie;
    private Locations.Location                             m_highlightedLocation; 
    private bool                                           m_dirtyHighlightedLocation;
    private Locations.Location                             m_selectedLocation; 
    private bool                                           m_dirtySelectedLocation;
    private bool                                           m_dirtyChampionshipLocation;
    private Locations.Location                             m_championshipLocation; 
    private bool                                           m_showTitle = true;
    private bool                                           m_dirtyShowTitle;
    /// <summary>
    /// Maps each location to its current pointer; because Add is used, two descriptions with the
    /// same location make refreshLocations throw ArgumentException.
    /// </summary>
    private Dictionary<Locations.Location, UGUI_ViewRegionMapLocationPointer> m_locationPointers = new Dictionary<Locations.Location, UGUI_ViewRegionMapLocationPointer>();
    private OnUserAction                                   m_callbackOnUserAction;

    public delegate void OnUserAction (UGUI_ViewRegionMapLocationPointer.UserAction action);
    
    public class LocationDescription
    {
        public string description;
        public bool showProgress;
        public int progressNominator;
        public int progressDenominator;
        public Locations.Location location;
        /// <summary>
        /// Given in 1920x1080 reference pixels and turned into percentages of the marker layer in
        /// refreshLocations.
        /// </summary>
        public Vector2 position;
        /// <summary>
        /// Only a pointer's starting mode depends on this; the movie frame depends on
        /// location.isLocked() instead.
        /// </summary>
        public bool locked;
        public bool showTooltip;
        public string tooltipTop = string.Empty;
        public string tooltipMiddle = string.Empty;
        public string tooltipBottom = string.Empty;
        public bool tooltipRequiredTickets;
        public uint tooltipRequiredTicketsOwnedCount;
        public PathInAssetBundle tooltipRequiredTicketsIconPath = new PathInAssetBundle();
    }
	
	private GameUI.UGUI_ViewMapTitle m_title;
	private UGUI.UGUI_RelativeLayout m_layoutMarkers;
	private FlashAnimation.UGUI_FlashPlayer m_animatedMap;
	    
    public UGUI_ViewRegionMap(FLAMovie movie, OnUserAction callbackOnUserAction)
    {
        mouse_opaque = true;
        percent_width = 100;
        percent_height = 100;      
        zet_order = 1000;
		
        // Assigned through the property, so m_dirtyMovie is already raised; createChildren also
        // gives the movie to the player directly.
        this.movie = movie;
        m_callbackOnUserAction = callbackOnUserAction;
    }
    
    public List<LocationDescription> locations
    {
        get
        {
            return m_locations;
        }
        set
        {
            m_locations.Clear();
            m_locations.AddRange(value);
            m_dirtyLocations = true;
            invalidateProperties();
        }
    }
    
    public FLAMovie movie
    {
        get
        {
            return m_movie;
        }
        set
        {
            m_movie = value;
            m_dirtyMovie = true;
            invalidateProperties();
        }
    }

    public Locations.Location highlightedLocation
    {
        get
        {
            return m_highlightedLocation;
        }
        set
        {
            // The highlighted and selected setters ignore unchanged values, while the championship
            // setter always marks its state dirty.
            if (m_highlightedLocation != value)
            {
                m_highlightedLocation = value;
                m_dirtyHighlightedLocation = true;
                invalidateProperties();
            }
        }
    }
    
    public Locations.Location selectedLocation
    {
        get
        {
            return m_selectedLocation;
        }
        set
        {
            if (m_selectedLocation != value)
            {
                m_selectedLocation = value;
                m_dirtySelectedLocation = true;
                invalidateProperties();
            }
        }
    }
    public Locations.Location championshipLocation
    {
        get
        {
            return m_championshipLocation;
        }
        set
        {
            m_championshipLocation = value;
            m_dirtyChampionshipLocation = true;
            invalidateProperties();
        }
    }

    public bool showTitle
    {
        get
        {
            return m_showTitle;
        }
        set
        {
            if (m_showTitle != value)
            {
                m_showTitle = value;
                m_dirtyShowTitle = true;
                invalidateProperties();
            }
        }
    }

    /// <summary>
    /// Only switches pointers between OFF and HIGHLIGHTED, so SELECTED and LOCKED pointers keep
    /// their mode and hovering never overrides a selection.
    /// </summary>
    private void refreshHighlightedLocation()
    {
        foreach (KeyValuePair<Locations.Location, UGUI_ViewRegionMapLocationPointer> it in m_locationPointers)
        {
            if (it.Key == highlightedLocation)
            {
                if (it.Value.locationMode == UGUI_ViewRegionMapLocationPointer.ELocationMode.OFF)
                {
                    it.Value.locationMode = UGUI_ViewRegionMapLocationPointer.ELocationMode.HIGHLIGHTED;
                }
            }
            else
            {
                if (it.Value.locationMode == UGUI_ViewRegionMapLocationPointer.ELocationMode.HIGHLIGHTED)
                {
                    it.Value.locationMode = UGUI_ViewRegionMapLocationPointer.ELocationMode.OFF;
                }
            }
        }
    }
    
    /// <summary>
    /// Selection replaces OFF or HIGHLIGHTED but never LOCKED, and a pointer that loses the
    /// selection goes back to OFF. The method is public, so callers can reapply selection without
    /// going through commitProperties.
    /// </summary>
    public void refreshSelectedLocation()
    {
        foreach (KeyValuePair<Locations.Location, UGUI_ViewRegionMapLocationPointer> it in m_locationPointers)
        {
            if (it.Key == selectedLocation)
            {
                if (it.Value.locationMode != UGUI_ViewRegionMapLocationPointer.ELocationMode.LOCKED)
                {
                    it.Value.locationMode = UGUI_ViewRegionMapLocationPointer.ELocationMode.SELECTED;
                }
            }
            else
            {
                if (it.Value.locationMode == UGUI_ViewRegionMapLocationPointer.ELocationMode.SELECTED)
                {
                    it.Value.locationMode = UGUI_ViewRegionMapLocationPointer.ELocationMode.OFF;
                }
            }
        }
    }

    /// <summary>
    /// At most one pointer shows the championship icon, and a null championshipLocation hides the
    /// icon on every pointer, because each pointer's location has already been dereferenced when it
    /// was built.
    /// </summary>
    private void refreshChampionshipLocation()
    {
        foreach (var it in m_locationPointers.Values)
        {
            if (it.location == championshipLocation)
            {
                it.m_icon_championship.visible = true;
            }
            else
            {
                it.m_icon_championship.visible = false;
            }
        }
    }
    
    
    /// <summary>
    /// Does nothing when the location has no pointer. Pointers are replaced whenever locations are
    /// rebuilt, so the label must be shown again after each rebuild.
    /// </summary>
    public void showTournamentOnLocation(Locations.Location location)
    {
        UGUI_ViewRegionMapLocationPointer pointer;
        if (m_locationPointers.TryGetValue(location, out pointer))
        {
            pointer.m_label_tournament.visible = true;
        }
    }
    
    public void hideTournamentOnLocation(Locations.Location location)
    {
        UGUI_ViewRegionMapLocationPointer pointer;
        if (m_locationPointers.TryGetValue(location, out pointer))
        {
            pointer.m_label_tournament.visible = false;
        }
    }
    
    public override void createChildren()
    {
        base.createChildren();

        m_animatedMap = new FlashAnimation.UGUI_FlashPlayer()
        {
            mode = UGUI.UGUI_Icon.EMode.eZoom,
             percent_height = 100,
             percent_width = 100,
             movie = movie,
        };
        // The map animation plays once and holds its last frame instead of looping.
        m_animatedMap.player.m_loopingType = FLAPlayer.ELoopingType.STOP_AT_END;
        addChild(m_animatedMap);
        addRule(m_animatedMap, new RuleDescription() { h_rule = EPositioning.eCenter, h_param = 0f, v_rule = EPositioning.eCenter, v_param = 0f });

        m_layoutMarkers = new UGUI.UGUI_RelativeLayout()
        {
            percent_height = 100,
            percent_width = 100,
        };
        addChild(m_layoutMarkers);
        addRule(m_layoutMarkers, new RuleDescription() { h_rule = EPositioning.eCenter, h_param = 0f, v_rule = EPositioning.eCenter, v_param = 0f });        		            
        // Does nothing until the player has a movie; onEnterFrame keeps calling it, so the size
        // catches up once a movie is set.
        adjustLayoutMarkersSize();
        
        m_title = new GameUI.UGUI_ViewMapTitle() { text = Model.Common.GetText("choose.location.title"), zet_order = 10, visible = showTitle, };
        addChild(m_title);
        addRule(m_title, new RuleDescription() { h_rule = EPositioning.eCenter, h_param = 0f, v_rule = EPositioning.eTop, v_param = 0f });
        
        addEventListener(UGUI.UGUI_Event.EType.eEnterFrame, onEnterFrame);
    }
    
    /// <summary>
    /// Requires createChildren to have run, because it reads m_animatedMap and m_layoutMarkers
    /// without checking them.
    /// </summary>
    public void adjustLayoutMarkersSize()
    {
        if (m_animatedMap.movie != null)
        {
            var rect = m_animatedMap.getMovieRect();
            m_layoutMarkers.width = rect.width;
            m_layoutMarkers.height = rect.height;
        }
    }
    
	public override void commitProperties()
	{
		base.commitProperties();
        if (m_dirtyShowTitle)
        {
            m_dirtyShowTitle = false;
            m_title.visible = showTitle;        
        }
        // The movie is handed over before the locations are processed, so the gotoAndStop in
        // refreshLocations acts on the player after its movie has been replaced.
        if (m_dirtyMovie)
        {
            m_dirtyMovie = false;   
            m_animatedMap.movie = movie;
        }
        if (m_dirtyLocations)
        {
            m_dirtyLocations = false;   
            refreshLocations();
            // The rebuilt pointers start only as LOCKED, SELECTED or OFF, so both refreshes are
            // forced to restore the highlight and to repeat the selection on the new objects.
            m_dirtyHighlightedLocation = true;
            m_dirtySelectedLocation = true;                
        }
        if (m_dirtyHighlightedLocation)       
        {   
            m_dirtyHighlightedLocation = false;   
            refreshHighlightedLocation();
        }        
        if (m_dirtySelectedLocation)       
        {   
            m_dirtySelectedLocation = false;   
            refreshSelectedLocation();
        }        
        if (m_dirtyChampionshipLocation)       
        {   
            m_dirtyChampionshipLocation = false;   
            refreshChampionshipLocation();
        }        
	}

    private void refreshLocations()
    {
        foreach (KeyValuePair<Locations.Location, UGUI_ViewRegionMapLocationPointer> it in m_locationPointers)
        {
            // Old pointers are removed from the window manager before the dictionary is cleared,
            // so they do not stay on screen next to the new ones.
            UGUI_Manager.instance.removeWindow(it.Value);
        }
        m_locationPointers.Clear();
        for (int i = 0; i < locations.Count; ++i)
        {
            LocationDescription locDesc = locations[i];
            UGUI_ViewRegionMapLocationPointer pointer = new UGUI_ViewRegionMapLocationPointer()
            { 
                location = locDesc.location,
                locationOrder = locDesc.location.order.ToString(),
                isAirport = locDesc.location.isAirport,
                premium = locDesc.location.premium,
                customMapIcons = locDesc.location.customMapIcons,
                locationName = locDesc.location.Name,                
                progressNominator = locDesc.progressNominator,
                progressDenominator = locDesc.progressDenominator,
                showProgress = locDesc.showProgress,
                show_tooltip = locDesc.showTooltip,
                tooltipTopDescription = locDesc.tooltipTop,
                tooltipMiddleDescription = locDesc.tooltipMiddle,
                tooltipRequiredTickets = locDesc.tooltipRequiredTickets,
                tooltipRequiredTicketsOwnedCount = locDesc.tooltipRequiredTicketsOwnedCount,
                tooltipRequiredTicketsIconPath = locDesc.tooltipRequiredTicketsIconPath,
                tooltipBottomDescription = locDesc.tooltipBottom,
            };                
            // A locked pointer starts as LOCKED, and neither refresh method ever takes it out of
            // that mode.
            if (locDesc.locked)
            {
                pointer.locationMode = UGUI_ViewRegionMapLocationPointer.ELocationMode.LOCKED;
            }
            else
            {
                if (selectedLocation == locDesc.location)
                {
                    pointer.locationMode = UGUI_ViewRegionMapLocationPointer.ELocationMode.SELECTED;
                }
                else
                {
                    pointer.locationMode = UGUI_ViewRegionMapLocationPointer.ELocationMode.OFF;
                }
            }            
            m_locationPointers.Add(locDesc.location, pointer);
            
            m_layoutMarkers.addChild(pointer);
            // Example: position (960, 540) gives left 50 and top 50, so h_param is 0 and v_param
            // is -50; x = 0 gives h_param -50, and y = 1080 gives v_param 0.
            float left = m_locations[i].position.x * 100 / 1920;
            float top = m_locations[i].position.y * 100 / 1080;
            m_layoutMarkers.addRule(pointer, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.ePercentCenter, h_param = left - 50f, v_rule = EPositioning.ePercentBottom, v_param = top - 100f });
            
            // Every pointer forwards its actions to onUserAction, which passes them on to the
            // map's callback.
            pointer.listenerOnUserAction += onUserAction;
        }
        
        
        // The sort works on a copy, so the order of m_locations, which matches the creation order
        // of the pointers, stays unchanged.
        List<LocationDescription> locationsCopy = new List<LocationDescription>();
        locationsCopy.AddRange(locations);
        locationsCopy.Sort((LocationDescription x, LocationDescription y) => (int)x.location.order - (int)y.location.order);
        uint maxSequentialOrder = 0;
        // Walks the locations in ascending order and stops at the first locked one; the result is
        // the highest order in the unlocked prefix. Example: orders 1, 2, 3 with 3 locked give 2.
        for (int i = 0; i < locationsCopy.Count; ++i)
        {
        	var item = locationsCopy[i];
            if (item.location.isLocked())
            {
                break;
            }
            if (maxSequentialOrder < item.location.order)
            {
                maxSequentialOrder = item.location.order;
            }
        }
        // The frame is that order minus one, clamped at zero. The 1f makes the subtraction
        // floating point, so an order of 0 gives -1 before the clamp instead of wrapping around as
        // an unsigned value.
        m_animatedMap.player.gotoAndStop(Mathf.Max(0f, maxSequentialOrder - 1f));
    }
    
    /// <summary>
    /// Runs every frame, so the marker layer follows any change in the movie's displayed size.
    /// </summary>
    private void onEnterFrame(UGUI.UGUI_Event ev)
    {
        adjustLayoutMarkersSize();
    }
    
    private void onUserAction(UGUI_ViewRegionMapLocationPointer.UserAction action)
    {
        // A null callback is allowed; pointer actions are then dropped.
        if (m_callbackOnUserAction != null)
        {
            m_callbackOnUserAction(action);
        }
    }
}

} // namespace RegionMap
