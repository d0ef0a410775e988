/*
 * Holds one weapon stat row for display: its kind, current, available and best values, a colored
 * text form, and the region's bounds.
 */
namespace WeaponUpgrades
{
	public class ProgressDescription
	{
		public enum EType
		{
			PRIMARY_DAMAGE,
			PRIMARY_RANGE,
			PRIMARY_ACCURACY,
			PRIMARY_CLIP,
			PRIMARY_FOV
		}

        public ProgressDescription.EType type;
        public string richTextProgress;
        public float progress;
        public float max;
        public float available;

		public float regionMin;
		public float regionMax;
	}
}
