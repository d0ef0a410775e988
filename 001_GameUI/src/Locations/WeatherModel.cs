/*
 * Selects a weather variant of a location instance. One LocationBehaviour matching the weather is
 * enabled, with SUNNY as the fallback, and then the hierarchy is walked to activate or hide
 * objects tagged "Weather " plus a weather name. WeatherModel is a bundle model that reads six
 * cube-map faces and an environment cubemap from a CubeMapContainer on a weather prefab found in
 * Resources or in an asset bundle. Copies share the face dictionary, and unload clears it together
 * with the cube-map flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ClientConnection;
using PathFinding.Graph;
using EnumTypes = ClientConnection.EnumTypes;
using AssetBundle = UnityEngine.AssetBundle;

namespace Locations {

	public static class LocationWeather {
		/// <summary>
		/// Each weather's name goes through capitalize and is compared as the tag "Weather
		/// &lt;name&gt;". An untagged object returns null.
		/// </summary>
		public static EnumTypes.Weather? gameObjectWeather(GameObject gameObject) {
			EnumTypes.Weather? goWeather = null;
			foreach (EnumTypes.Weather weather in Enum.GetValues(typeof(EnumTypes.Weather))) {
				if (gameObject.CompareTag("Weather " + weather.ToString().capitalize())) {
					goWeather = weather;
				}
			}
			return goWeather;
		}

		/// <summary>
		/// A tagged object is active only if its tag matches, and the children of a non-matching
		/// tagged object are not visited. Untagged objects keep their state but their children are
		/// still checked, so tagged objects nested anywhere under matching or untagged parents are
		/// toggled.
		/// </summary>
		public static void toggleWeather(GameObject gameObject, EnumTypes.Weather weather) {
			// Self
			EnumTypes.Weather? goWeather = gameObjectWeather(gameObject);
			bool toggleChildren = true;
			if (goWeather != null) {
				bool currentlyActive = (goWeather == weather);
				gameObject.SetActive(currentlyActive);
				if (!currentlyActive) {
					toggleChildren = false;
				}
			}

			// Children
			if (toggleChildren) {
				foreach (Transform t in gameObject.transform) {
					toggleWeather(t.gameObject, weather);
				}
			}
		}

		/// <summary>
		/// Finds a LocationBehaviour component according to given weather
		/// Activates corresponding terrain GameObjects with visual details
		/// Disables also irrelevant animals/spawn points/weather sky-cubes/map/light bundles etc. which are in the same game object. 
		/// </summary>
		/// <param name="locationInstance">Location instance.</param>
		/// <param name="weather">Weather.</param>
		public static void activateWeather(GameObject locationInstance, EnumTypes.Weather weather) {
			// The start time is used only for the duration log at the end.
			float timeStart = Time.realtimeSinceStartup;
			bool anyWeatherActivated = false;
			// 1) Activate the desired game object and its children
			foreach (LocationBehaviour loc in locationInstance.GetComponents<LocationBehaviour>()) {
				bool change = loc.Weather == weather;
				if (change && anyWeatherActivated) {
					Log.Warning("More than 1 LocationBehaviour components matching weather " + weather + ", ignoring");
					change = false;
				}
				loc.enabled = change;
				anyWeatherActivated |= change;
			}
			// A missing weather falls back to SUNNY through a single recursive call, which does
			// its own toggling. If SUNNY is missing too, the method warns and returns with no
			// toggling.
			if (!anyWeatherActivated) {
				if (weather != EnumTypes.Weather.SUNNY) {
					Log.Warning("Cannot find LocationBehaviour for weather " + weather + ", falling back on weather " + EnumTypes.Weather.SUNNY);
					activateWeather(locationInstance, EnumTypes.Weather.SUNNY);
				} else {
					Log.Warning("Cannot find LocationBehaviour for weather " + weather + ", no fallback possible, trying to continue. Expect visual artifacts and weird player position!");
				}
				return;
			}

			// 2) Toggle weather dependent objects/components and its children
			toggleWeather(locationInstance, weather);
			
			float timeEnd = Time.realtimeSinceStartup;
			Log.Info("Setting weather " + weather + " took " + (timeEnd - timeStart).ToString("0.0") + " secs", Log.ECategory.LOCATION_INSTANTIATE);
		}
	}

	public class WeatherModel : Model.CommonBundle {
		// CubeMap
		private Dictionary<CubemapFace, Texture2D> m_faces;

		public Cubemap environmentalCubeMap;

		private bool m_hasCubeMap;

		public Dictionary<CubemapFace, Texture2D> faces {
			get {
				return m_faces;
			}
		}

		public bool hasCubeMap {
			get {
				return m_hasCubeMap;
			}
		}

		private void loadWeatherGameObjectFromResources(string localPath) {
			GameObject go = Utils.ResourcesLoad<GameObject>(localPath, true);
			if (go != null) {
				loadWeatherFromGameObject(go);
			} else {
				Log.Error("Cannot load weather from " + localPath);
			}
		}

		/// <summary>
		/// Prefab names follow "skybox_" plus the lowercase weather name plus ".prefab"; each one
		/// found is loaded, and a later one overwrites the faces of an earlier one.
		/// </summary>
		private void loadWeatherGameObjectFromAssetBundle(AssetBundle assetBundle) {
			// Note: All unity3d file load attempts are done, although only one (matching) should really be loaded.
			foreach (EnumTypes.Weather weather in Enum.GetValues(typeof(EnumTypes.Weather))) {
				string localPath = "skybox_" + weather.ToString().ToLower() + ".prefab";
				GameObject go = assetBundle.LoadAsset(localPath) as GameObject;
				if (go != null) {
					loadWeatherFromGameObject(go);
				}
			}
		}

		/// <summary>
		/// m_faces is created here when it is not a dictionary yet.
		/// </summary>
		private void loadWeatherFromGameObject(GameObject go) {
			// A prefab without a container changes nothing. A second container logs a warning and
			// then overwrites every face and the cubemap.
			CubeMapContainer cubeMapContainer = go.GetComponent<CubeMapContainer>();
			if (cubeMapContainer != null) {
				if (m_hasCubeMap) {
					Log.Warning("More than one CubeMapContainer (for multiple weathers) in the same weather bundle");
				}
				m_hasCubeMap = true;
				if (m_faces == null) {
					m_faces = new Dictionary<CubemapFace, Texture2D>();
				}
				m_faces[CubemapFace.PositiveX] = cubeMapContainer.PositiveX;
				m_faces[CubemapFace.PositiveY] = cubeMapContainer.PositiveY;
				m_faces[CubemapFace.PositiveZ] = cubeMapContainer.PositiveZ;
				m_faces[CubemapFace.NegativeX] = cubeMapContainer.NegativeX;
				m_faces[CubemapFace.NegativeY] = cubeMapContainer.NegativeY;
				m_faces[CubemapFace.NegativeZ] = cubeMapContainer.NegativeZ;
				environmentalCubeMap = cubeMapContainer.environmentCubemap;
			}
		}

		/// <summary>
		/// The copy shares the source's face dictionary instead of duplicating it, so later edits
		/// to the faces show on both.
		/// </summary>
		override public void LoadBundleCopy(Model.CommonBundle source) {
			WeatherModel castedSource = source as WeatherModel;
			m_faces = castedSource.m_faces;
			m_hasCubeMap = castedSource.m_hasCubeMap;
			base.LoadBundleCopy(source);
		}

		override public void unload() {
			m_faces = null;
			m_hasCubeMap = false;
			base.unload();
		}
	}
}
