// The engine's stand-in: UnityEngine.Rendering (what renderers hold).
namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
