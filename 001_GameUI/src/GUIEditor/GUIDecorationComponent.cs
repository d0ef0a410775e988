/*
 * Two more decoration slot types, each drawn by its own GUIDecorationSystem.
 */
namespace GUIEditor
{
    public class GUISixthDecorationComponent : GUIDecorationComponent
    {
    }

    public class GUISeventhDecorationComponent : GUIDecorationComponent
    {
    }

}
