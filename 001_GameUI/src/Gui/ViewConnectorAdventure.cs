/*
 * Holds the adventure screen's widgets: the header, icons and names for the current and next
 * location, task counters and progress, the prize container and the scrolling task list.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorAdventure : ViewConnectorBase
    {        
        public Text header;

        public SpriteFromBundleLoader currentLocationIcon;
        public SpriteFromBundleLoader nextLocationIcon;
        public Text currentLocationName;
        public Text nextLocationName;

        public Text taskCount;
        public Text taskTotal;
        public ImageProgress progressBar;

        public Transform prizesContainer;

        public AdventureScroll tasksScroll;
        public RectTransform tasksScrollContent;
    }
}
