/*
 * Declares an internal, empty Procedure class with only a parameterless constructor.
 */
namespace EntitySystem
{
    class Procedure
    {
        public Procedure()
        {
        }

    }
}
