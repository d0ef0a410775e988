/*
 * Builds the events list screen with one ViewExtEventSlot per event, parented under the
 * connector's content area and sharing one user-action callback. update and refreshSlots forward
 * to every slot; UserAction is the message the slots send, carrying the action kind and the event
 * id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Model;
using UnityEngine.UI;
using ExtEvents;

#pragma warning disable 109
namespace Gui {
    /// <summary>
    /// prefabs\GUI\ExtEvents\extEventsList.prefab
    /// </summary>
    public class ViewExtEventsList : ViewBase<ConnectorExtEventsList> {
        private List<ViewExtEventSlot> slots;

        public ViewExtEventsList(List<ExtEvent> events, Action<UserAction> onUserAction) : base("GUI/ExtEvents/extEventsList", GuiUtils.SortLayer.MAIN ) {
            slots = new List<ViewExtEventSlot>();
            for (int i = 0; i < events.Count; i++)
            {
                ViewExtEventSlot slot = new ViewExtEventSlot( events[i], connector.content, onUserAction );
                slots.Add(slot);
            }

        }

        public void update() {
            foreach(ViewExtEventSlot s in slots)
                s.update();
        }

        public void refreshSlots() {
            foreach(ViewExtEventSlot s in slots)
                s.refresh();
        }


        //------------------------ 
        public class UserAction {
            public enum EAction {
                OPEN_EVENT
            }

            public EAction action;
            /// <summary>
            /// Not taken by the constructor; senders set it with an object initializer after
            /// construction.
            /// </summary>
            public int eventId;

            public UserAction(EAction action){
                this.action = action;
            }
        }

    }
}
#pragma warning restore 109
