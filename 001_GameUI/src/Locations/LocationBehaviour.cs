using System;
using UnityEngine;

/// <summary>
/// A location scene's settings for one weather: where the player stands and may look, rain,
/// the camera effects, and the environmental cube map. The location's scene holds one per
/// weather; the one of the active weather is enabled (LocationWeather.activateWeather).
/// </summary>
public class LocationBehaviour : MonoBehaviour
{
	public ClientConnection.EnumTypes.Weather Weather;

	/// <summary>
	/// "x y z rx ry rz": the player's position and rotation (see Extensions.toTransform).
	/// </summary>
	public string InitialPositionRotation = "0 0 0 0 0 0";
	public float RotationMin;
	public float RotationMax = 360;
	public float VerticalRotationMin = -60;
	public float VerticalRotationMax = 60;

	public bool Rain;
	public GameObject RainObject;

	public bool ColorCorrectionOn;
	public bool SunShaftsOn;
	public bool VignettingOn;

	/// <summary>
	/// The effect flags as the scene set them, before graphics quality turned any off.
	/// </summary>
	[NonSerialized] public bool colorCorrectionInitiallyOn;
	[NonSerialized] public bool sunShaftsInitiallyOn;
	[NonSerialized] public bool vignettingInitiallyOn;

	public int cubeMapSize = 128;
	public Cubemap environmentalCubeMap;
	public float skyBoxOriginalSize;

	void Awake()
	{
		colorCorrectionInitiallyOn = ColorCorrectionOn;
		sunShaftsInitiallyOn = SunShaftsOn;
		vignettingInitiallyOn = VignettingOn;
	}

	/// <summary>
	/// Turns the main camera's image effects on or off as the flags say: colour correction,
	/// sun shafts and vignetting, each found by its component's type name.
	/// </summary>
	public void updateCameraEffects()
	{
		Camera camera = Camera.main;
		if (camera == null)
		{
			return;
		}
		foreach (Behaviour effect in camera.GetComponents<Behaviour>())
		{
			string typeName = effect.GetType().Name;
			if (typeName.Contains("ColorCorrection"))
			{
				effect.enabled = ColorCorrectionOn;
			}
			else if (typeName.Contains("SunShafts"))
			{
				effect.enabled = SunShaftsOn;
			}
			else if (typeName.Contains("Vignett"))
			{
				effect.enabled = VignettingOn;
			}
		}
	}

	/// <summary>
	/// Takes the environmental cube map of the active location's weather again and reapplies
	/// the camera effects.
	/// </summary>
	public void forceUpdate()
	{
		var activeLocation = Locations.ActiveLocation.Get;
		Locations.WeatherModel weatherModel;
		if (activeLocation != null && activeLocation.Location.cubeMaps.TryGetValue(activeLocation.weather, out weatherModel) && weatherModel.hasCubeMap)
		{
			environmentalCubeMap = weatherModel.environmentalCubeMap;
		}
		updateCameraEffects();
	}
}
