using UnityEngine;

namespace Locations
{
	/// <summary>
	/// What meshes must share to be combined into one: material, zone, visibility mask and cull
	/// priority. Equal when all four are equal.
	/// </summary>
	public struct InstanceKey : System.IEquatable<InstanceKey>
	{
		public Material mtl;
		public int zone;
		public int visibility;
		public CullPriority.EPriority priority;

		public InstanceKey(Material mtl, int zone, int visibility, CullPriority.EPriority priority)
		{
			this.mtl = mtl;
			this.zone = zone;
			this.visibility = visibility;
			this.priority = priority;
		}

		public bool Equals(InstanceKey other)
		{
			return mtl == other.mtl && zone == other.zone && visibility == other.visibility && priority == other.priority;
		}

		public override bool Equals(object obj)
		{
			return obj is InstanceKey && Equals((InstanceKey)obj);
		}

		public override int GetHashCode()
		{
			int hash = mtl == null ? 0 : mtl.GetHashCode();
			hash = hash * 31 + zone;
			hash = hash * 31 + visibility;
			hash = hash * 31 + (int)priority;
			return hash;
		}
	}
}
