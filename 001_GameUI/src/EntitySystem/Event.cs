/*
 * Declares an empty public Event class with a parameterless constructor.
 */
using GameMessenger;

namespace EntitySystem
{
    public class Event
    {
        public Event()
        {
        }
    }
}
