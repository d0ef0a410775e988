/*
 * Holds one region map animal's boss flag, icon asset path and tooltip text.
 */
using UnityEngine;

namespace RegionMap
{
  public class AnimalDescription {
    public bool isBoss;
    public PathInAssetBundle icon_path;
    public string tooltip;
  }
}
