/*
 * Moves every entity that has both a position and a highlight component in response to arrow-key
 * presses. Each update reads the keys once. A press shifts all such entities by one unit, or by
 * five with left Shift held, and calls valueUpdated on each moved position.
 */
namespace GUIEditor
{
    using BasicTypes;
    using EntitySystem;
    using System.Collections.Generic;
    using UGUI;
    using UnityEngine;

    public class GUISetPositionSystem : EntitySystemBase
    {
        public GUISetPositionSystem () : base (
                new Aspect (typeof (GUIPositionComponent), typeof (GUIHighlighted)))
        {
        }

        private Point3i getOffset ()
        {
            Point3i offset_point;

            offset_point = new Point3i ();

            // GetKeyDown is true only on the frame a key goes down, so holding an arrow moves
            // once. Opposite arrows pressed together cancel out.
            if (Input.GetKeyDown (KeyCode.DownArrow))
            {
                offset_point.y ++;
            }

            if (Input.GetKeyDown (KeyCode.UpArrow))
            {
                offset_point.y --;
            }

            if (Input.GetKeyDown (KeyCode.LeftArrow))
            {
                offset_point.x --;
            }

            if (Input.GetKeyDown (KeyCode.RightArrow))
            {
                offset_point.x ++;
            }

            // Shift scales the whole offset: Down plus Right with Shift gives (5, 5).
            if (Input.GetKey (KeyCode.LeftShift))
            {
                offset_point *= new Point3i (5, 5, 5);
            }

            return offset_point;
        }

        protected override void updateAll (SortedList <int, Entity> entities, List <Entity> added,
            List <Entity> removed, List <Entity> changed)
        {
            Point3i offset = getOffset ();

            // A zero offset skips the loop, so no position is marked updated on frames without an
            // arrow press.
            if (offset != new Point3i (0, 0, 0))
            {
                foreach (var pair in entities)
                {
                    GUIPositionComponent pos = pair.Value.getComponent <GUIPositionComponent> ();

                    pos.x += offset.x;

                    pos.y += offset.y;

                    pos.valueUpdated ();
                }
            }
        }
    }
}
