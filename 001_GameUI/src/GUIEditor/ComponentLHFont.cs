/*
 * Holds the font type and size that SystemLHFont applies to label widgets.
 */
using EntitySystem;

namespace GUIEditor
{
   [System.Serializable]
   public class ComponentLHFont : Component
   {
      public int type;
      public int size;
   }
} // end of namespace
