using UnityEngine;

namespace Locations {

	/// <summary>
	/// Returns a specific Texture2D per every player position.
	/// </summary>
	public class Texture2DPerPlayerPosition : DataPerPlayerPosition<Texture2D> {
		/// <summary>
		/// Deep copy of Texture2D data from <paramref name="source" />,
		/// and writes it to <paramref name="playerPositionIndex" />.
		/// If <paramref name="playerPositionIndex" /> is null then the default value is copied instead.
		/// </summary>
		public void deepCopyTexture2D(Texture2DPerPlayerPosition source, int? playerPositionIndex) {
			// The index must be valid for both this and the source.
			if (playerPositionIndex.HasValue) {
				valuePerPosition[playerPositionIndex.Value] = TextureUtils.deepCopyTexture2D(source.valuePerPosition[playerPositionIndex.Value]);
			} else {
				defaultValue = TextureUtils.deepCopyTexture2D(source.defaultValue);
			}
		}

		public Texture2DPerPlayerPosition shallowCopy() {
			Texture2DPerPlayerPosition res = new Texture2DPerPlayerPosition();
			res.defaultValue = this.defaultValue;
			// Copies exactly 10 slots; these point to the same textures as the source.
			for (int i = 0; i < 10; i++) {
				res.valuePerPosition[i] = this.valuePerPosition[i];
			}
			return res;
		}
	}
}
