/*
 * Writes terrain shading values into the renderer's shared material: an offset and inverse-size
 * vector that maps positions onto the blend texture, per-splat tiling multiplied by the object's
 * local scale, and a tint picked from the active location's weather. It recalculates on Start and
 * whenever the UV flag actually changes, and runs in edit mode too.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(Renderer))]
[RequireComponent(typeof(Collider))]
[ExecuteInEditMode]
public class MeshTerrain : MonoBehaviour
{
	bool m_shaderUvInGlobalCoordinates = false;
	public bool shaderUvInGlobalCoordinates
	{
		get { return m_shaderUvInGlobalCoordinates; }
		// Recalculates only on a real change; setting the same value does nothing.
		set { if(m_shaderUvInGlobalCoordinates != value) { m_shaderUvInGlobalCoordinates = value; recalculateShaderParameters (); } }
	}

	public void recalculateShaderParameters ()
	{
		Vector4 uvselect; // xy=offset, zw=1/scale
		// Global mode uses the collider's world bounds on the x/z plane; local mode uses the
		// mesh's own x/y bounds. Example: min (10, 20), size (100, 50) gives (10, 20, 0.01, 0.02).
		if(m_shaderUvInGlobalCoordinates)
		{
			Bounds b = GetComponent<Collider>().bounds;
			uvselect = new Vector4 (b.min.x, b.min.z, 1.0f / b.size.x, 1.0f / b.size.z);
		}
		else
		{
			Bounds b = GetComponent<MeshFilter>().sharedMesh.bounds;
			uvselect = new Vector4 (b.min.x, b.min.y, 1.0f / b.size.x, 1.0f / b.size.y);
		}

		Renderer r = GetComponent<Renderer>();
		// The material is shared, so every renderer using it sees these values.
		if(r.sharedMaterial != null)
		{
			r.sharedMaterial.SetVector("_ControlOffsetScale", uvselect);
			// Example: _Splat0 tiling (2, 2) with local scale x=3, y=1 gives (6, 2) in the first
			// two components.
			r.sharedMaterial.SetVector("_Splat01Scale", new Vector4 (r.sharedMaterial.GetTextureScale("_Splat0").x * transform.localScale.x, r.sharedMaterial.GetTextureScale ("_Splat0").y * transform.localScale.y, r.sharedMaterial.GetTextureScale ("_Splat1").x * transform.localScale.x, r.sharedMaterial.GetTextureScale ("_Splat1").y * transform.localScale.y)); 
			r.sharedMaterial.SetVector("_Splat23Scale", new Vector4 (r.sharedMaterial.GetTextureScale("_Splat2").x * transform.localScale.x, r.sharedMaterial.GetTextureScale ("_Splat2").y * transform.localScale.y, r.sharedMaterial.GetTextureScale ("_Splat3").x * transform.localScale.x, r.sharedMaterial.GetTextureScale ("_Splat3").y * transform.localScale.y)); 

			// Neutral grey is used when there is no active location.
			Color color = new Vector4(0.5f,0.5f,0.5f,1.0f);
			if(Locations.ActiveLocation.Get != null)
				color = colorForWeather(Locations.ActiveLocation.Get.weather);
			r.sharedMaterial.SetColor("_Color", color);
		}
	}

	void Start ()
	{
		recalculateShaderParameters ();

		if(gameObject.isStatic)
			Log.Warning("Mesh terrain should not be static --- it messes up vertex coords, wastes memory, and is USELESS for terrain (nothing shares terrain material)");
	}

	public Color colorSunny = new Color(0.5f,0.5f,0.5f);
	[Range(0.1f, 3.0f)]
	public float brightenSunny = 1.0f;
	public Color colorRainy = new Color(0.5f,0.5f,0.5f);
	[Range(0.1f, 3.0f)]
	public float brightenRainy = 1.0f;
	public Color colorNight = new Color(0.5f,0.5f,0.5f);
	[Range(0.1f, 3.0f)]
	public float brightenNight = 1.0f;

	public Color colorForWeather(ClientConnection.EnumTypes.Weather weather)
	{
		switch(weather)
		{
		case ClientConnection.EnumTypes.Weather.SUNNY: return colorSunny * brightenSunny;
		case ClientConnection.EnumTypes.Weather.RAINY: return colorRainy * brightenRainy;
		case ClientConnection.EnumTypes.Weather.NIGHT: return colorNight * brightenNight;
		// Throwing here stops recalculation before _Color is set.
		default: throw new System.Exception ("Weather " + weather + " not handled in MeshTerrain");
		}
	}
}
