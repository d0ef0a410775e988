/*
 * Pairs one tab's content view with its navigation button.
 */
namespace Gui
{
  public class ViewTabData
  {
    public IViewBase view;
    public ViewNavigationButton button;
  }
}
