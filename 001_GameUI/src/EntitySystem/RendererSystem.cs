using System.Collections.Generic;

namespace EntitySystem
{
    /// <summary>
    /// Has no base type and no entry point, so nothing here calls these methods.
    /// </summary>
    public class RendererSystem 
    {
        /// <summary>
        /// Renders all entities.
        /// </summary>
        private void processAll(List<Entity> entities)
        {

        }

        /// <summary>
        /// Renders newly added entities.
        /// </summary>
        private void processNew(List<Entity> new_entities)
        {

        }

        /// <summary>
        /// Renders updated entities.
        /// </summary>
        private void processUpdated(List<Entity> updated)
        {

        }

        /// <summary>
        /// Renders deleted entities. Maybe not neccessary.
        /// </summary>
        private void processDeleted(List<Entity> deleted)
        {

        }
    }
}
