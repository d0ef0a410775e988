/*
 * Creates one licence slot per licence placeholder in the prefab, each sharing the region click
 * callback. update fills the slots with regions in the order the region dictionary enumerates
 * them.
 */
using System.Collections.Generic;
using Locations;
using UnityEngine;

namespace Gui
{
  public class ViewPlayerProfileLicence : ViewBase<ViewConnectorProfileLicense>
  {
    private System.Action<Region> onUserAction;
    private List<ViewAlbumLicenceSlot> slots;

    public ViewPlayerProfileLicence(Transform parentTransform, System.Action<Region> onUserAction)
      : base("GUI/PlayerProfile/ProfileLicense", GuiUtils.SortLayer.MAIN, parentTransform)
    {
      this.onUserAction = onUserAction;
      this.slots = new List<ViewAlbumLicenceSlot>();
      for (int index = 0; index < this.connector.licenses.Length; ++index)
        this.slots.Add(new ViewAlbumLicenceSlot(this.connector.licenses[index].injectedInstance, onUserAction));
    }

    public void update()
    {
      Dictionary<int, Region>.ValueCollection values = Region.Dictionary.Values;
      List<Region> regionList = new List<Region>();
      // The values are copied to a list so they can be read by index below.
      using (Dictionary<int, Region>.ValueCollection.Enumerator enumerator = values.GetEnumerator())
      {
        while (enumerator.MoveNext())
          regionList.Add(enumerator.Current);
      }
      int index;
      // Example: with six slots and four regions, slots 0 to 3 get regions and slots 4 and 5 are
      // cleared to null. Regions beyond the slot count are not shown.
      for (index = 0; index < System.Math.Min(this.slots.Count, values.Count); ++index)
        this.slots[index].region = regionList[index];
      for (; index < this.slots.Count; ++index)
        this.slots[index].region = null;
    }
  }
}
