// Stand-in for the engine's Standard Assets image effects (UnityStandardAssets.ImageEffects):
// the bases that the game's image effects derive from. Like the engine's stand-in they draw
// nothing: the effect's material is made from its shader and every effect counts as supported.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class ImageEffectBase : MonoBehaviour
	{
		public Shader shader;

		private Material m_Material;

		protected Material material
		{
			get
			{
				if ( m_Material == null )
					m_Material = new Material( shader );
				return m_Material;
			}
		}
	}

	public class PostEffectsBase : MonoBehaviour
	{
		protected bool isSupported = true;

		public virtual bool CheckResources()
		{
			return isSupported;
		}

		protected bool CheckSupport( bool needDepth )
		{
			isSupported = true;
			return isSupported;
		}

		protected void ReportAutoDisable()
		{
			Debug.LogWarning( "The image effect " + ToString() + " has been disabled as it's not supported on the current platform." );
		}
	}
}
