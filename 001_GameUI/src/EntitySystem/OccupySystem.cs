/*
 * Declares an empty OccupySystem class that does not derive from SystemBase.
 */
namespace EntitySystem
{
    public class OccupySystem
    {
        public OccupySystem()
        {
        }
    }
}
