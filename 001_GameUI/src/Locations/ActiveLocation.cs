using System.Collections.Generic;
using UnityEngine;
using Animals;
using ClientConnection.Extensions;
using PathFinding.Tools;

namespace Locations
{
	public enum GroundDecalType
	{
		Bullet
	}

	/// <summary>
	/// The location being hunted: its scene in the chosen weather, the terrain's extent and its
	/// valid and sink areas, the spawn points that run, the animals on it, rain, hit effects and
	/// decals. One at a time, in Get; instantiate replaces it.
	/// </summary>
	public class ActiveLocation
	{
		/// <summary>
		/// A texel above this value marks a valid (or sink) place, as in Compass.
		/// </summary>
		const byte TEXEL_THRESHOLD = 15;

		static ActiveLocation m_instance;

		/// <summary>
		/// Animals farther than this from the player are taken off the location.
		/// </summary>
		static float m_maxRunDistance = 1000f;

		public static ActiveLocation Get
		{
			get { return m_instance; }
		}

		public static void initializeSettings()
		{
			m_maxRunDistance = Model.ModelSettings.get.getFloat("maxRunDistance", 1000f);
		}

		/// <summary>
		/// Disposes the current location and makes the given one, in the given weather, active.
		/// Without falling leaves the location's particle systems stay off.
		/// </summary>
		public static void instantiate(Location location, bool withFallingLeaves, ClientConnection.EnumTypes.Weather weather)
		{
			if (m_instance != null)
			{
				m_instance.dispose();
			}
			m_instance = new ActiveLocation(location, withFallingLeaves, weather);
		}

		public Location Location;
		public ClientConnection.EnumTypes.Weather weather;
		public LocationBehaviour locationBehaviour;
		public GameObject terrain;
		public MinMax XRange;
		public MinMax ZRange;
		public RLETextureInPlace validTexture;
		public Spawner spawner;
		public Rain rain;
		public BulletHit bulletHit;
		public LocationFeatures features;
		public List<Animal> UsedAnimals;
		public ListSpawnPoint serverSpawnPoints = new ListSpawnPoint();
		public bool localLoad;
		public bool allowPlayerShooting;
		public float? xRayFactor;

		GameObject m_root;
		RLETextureInPlace m_sinkTexture;
		GroundDecals m_groundDecals;
		List<AnimalBehaviour> m_animals = new List<AnimalBehaviour>();
		List<AnimalBehaviour> m_limbo = new List<AnimalBehaviour>();
		int m_playerPositionIndex;
		ClientConnection.EnterLocationResponse m_enterLocationResponse;
		bool m_initialSpawnDone;
		bool m_awake;

		ActiveLocation(Location location, bool withFallingLeaves, ClientConnection.EnumTypes.Weather weather)
		{
			Location = location;
			this.weather = weather;
			localLoad = StartLocalGame.Get != null;

			m_root = location.Template != null ? Object.Instantiate(location.Template) : new GameObject();
			m_root.name = location.Xmlid;
			LocationWeather.activateWeather(m_root, weather);

			foreach (LocationBehaviour behaviour in m_root.GetComponents<LocationBehaviour>())
			{
				if (behaviour.enabled)
				{
					locationBehaviour = behaviour;
					break;
				}
			}

			WeatherModel weatherModel;
			if (locationBehaviour != null && location.cubeMaps.TryGetValue(weather, out weatherModel) && weatherModel.hasCubeMap)
			{
				locationBehaviour.environmentalCubeMap = weatherModel.environmentalCubeMap;
			}

			Terrain terrainComponent = m_root.GetComponentInChildren<Terrain>();
			if (terrainComponent != null)
			{
				terrain = terrainComponent.gameObject;
				Vector3 origin = terrain.transform.position;
				Vector3 size = terrainComponent.terrainData.size;
				XRange = new MinMax(origin.x, origin.x + size.x);
				ZRange = new MinMax(origin.z, origin.z + size.z);
			}

			if (location.sinkTextureSource != null)
			{
				m_sinkTexture = new RLETextureInPlace(location.sinkTextureSource);
			}
			// The valid area and the path graph are made together from the terrain; a location
			// whose graph did not come (no asset, or one holding no text) is open ground: valid
			// everywhere, and a graph without vertices over the terrain, so that a path goes
			// straight from its start to its end.
			if (location.graphAsset != null && location.graphAsset.text != "")
			{
				if (location.validTextureSource != null)
				{
					validTexture = new RLETextureInPlace(location.validTextureSource);
				}
				PathFinding.CompassCreator.initializeFromSerializedGraph(location.graphAsset);
			}
			else
			{
				var open = new Texture2D(1, 1);
				open.SetPixel(0, 0, Color.white);
				validTexture = new RLETextureInPlace(open);
				PathFinding.CompassCreator.m_sceneGraph = new PathFinding.Graph.Graph
				{
					m_RangeX = Mathf.CeilToInt(XRange.Max - XRange.Min),
					m_RangeZ = Mathf.CeilToInt(ZRange.Max - ZRange.Min),
					maxDistance = float.MaxValue
				};
			}

			features = new LocationFeatures(m_root, GameSettings.GameSettingsManager.Get.quality, weather);
			if (!withFallingLeaves)
			{
				features.setActive(LocationFeatures.Feature.ParticleSystem, false);
			}

			var decals = m_root.GetComponentInChildren<Edelweiss.DecalSystem.DS_Decals>();
			if (decals != null)
			{
				m_groundDecals = new GroundDecals(decals.gameObject);
			}

			rain = new Rain();
			bulletHit = new BulletHit();
			spawner = new Spawner(this);
			UsedAnimals = location.UsedAnimals();

			if (location.mission != null && location.mission.nowActiveSpawnPoints.Count > 0)
			{
				serverSpawnPoints.AddRange(location.mission.nowActiveSpawnPoints);
			}
			else
			{
				serverSpawnPoints.AddRange(location.spawnPoints);
			}
		}

		public bool isAwake
		{
			get { return m_awake; }
		}

		public int AnimalCount
		{
			get { return m_animals.Count; }
		}

		/// <summary>
		/// The player's position on the location: the one chosen by setPlayerPositionIndex.
		/// </summary>
		public PositionsOnLocation.PlayerPosition getPlayerPosition()
		{
			return PositionsOnLocation.findPlayerPosition(m_root, m_playerPositionIndex);
		}

		public void setPlayerPositionIndex(int playerPositionIndex)
		{
			m_playerPositionIndex = playerPositionIndex;
		}

		public void initialPositionRotation(out Vector3 position, out Quaternion rotation)
		{
			Vector3 euler;
			getPlayerPosition().initialPositionRotation.toTransform(out position, out euler);
			rotation = Quaternion.Euler(euler);
		}

		public Vector3 initialPosition
		{
			get
			{
				Vector3 position;
				Quaternion rotation;
				initialPositionRotation(out position, out rotation);
				return position;
			}
		}

		/// <summary>
		/// Keeps the server's answer for awake, which spawns its initial animals; the spawn points
		/// start counting again.
		/// </summary>
		public void setEnterLocationResponse(ClientConnection.EnterLocationResponse response)
		{
			m_enterLocationResponse = response;
			m_initialSpawnDone = false;
			foreach (var spawnPoint in serverSpawnPoints)
			{
				spawnPoint.reset();
			}
		}

		/// <summary>
		/// The hunt begins: the scene shows, the camera effects are set, and the animals the server
		/// spawned on entering appear (once per entering).
		/// </summary>
		public void awake()
		{
			m_awake = true;
			m_root.SetActive(true);
			if (locationBehaviour != null)
			{
				locationBehaviour.updateCameraEffects();
			}

			if (!m_initialSpawnDone && m_enterLocationResponse != null && m_enterLocationResponse.initialSpawn != null)
			{
				foreach (var singleSpawn in m_enterLocationResponse.initialSpawn)
				{
					if (!singleSpawn.spawnpointId.HasValue)
					{
						continue;
					}
					var spawnPoint = Location.spawnPoints.findId(singleSpawn.spawnpointId.Value) as ServerSpawnPoint;
					if (spawnPoint != null)
					{
						spawnPoint.onSpawn(singleSpawn.animals);
					}
				}
			}
			m_initialSpawnDone = true;
		}

		public void sleep()
		{
			m_awake = false;
		}

		/// <summary>
		/// One frame: the spawn points count down (when creatures are allowed), animals that ran
		/// too far go, the animals in limbo are disposed for good, and rain and hit effects go on.
		/// </summary>
		public void update(bool allowCreatures)
		{
			if (allowCreatures)
			{
				foreach (var spawnPoint in serverSpawnPoints.ToArray())
				{
					spawnPoint.update(Time.deltaTime);
				}
			}

			Vector3 playerPosition = initialPosition;
			foreach (var animal in m_animals.ToArray())
			{
				if (!m_limbo.Contains(animal) && (animal.Position - playerPosition).magnitude > m_maxRunDistance)
				{
					animal.dispose();
				}
			}

			var limbo = m_limbo.ToArray();
			m_limbo.Clear();
			foreach (var animal in limbo)
			{
				m_animals.Remove(animal);
				animal.realDispose();
			}

			rain.update();
			bulletHit.update();
		}

		/// <summary>
		/// An animal that appeared on the location.
		/// </summary>
		public void PlaceAnimal(AnimalBehaviour animal)
		{
			if (!m_animals.Contains(animal))
			{
				m_animals.Add(animal);
			}
		}

		/// <summary>
		/// The animal is disposed for good on the next update.
		/// </summary>
		public void addAnimalToLimbo(AnimalBehaviour animal)
		{
			if (!m_limbo.Contains(animal))
			{
				m_limbo.Add(animal);
			}
		}

		/// <summary>
		/// Null when no animal on the location has the id.
		/// </summary>
		public AnimalBehaviour animalById(int id)
		{
			return m_animals.Find(a => a.id == id);
		}

		public AnimalBehaviour[] AnimalsAll()
		{
			return m_animals.ToArray();
		}

		/// <summary>
		/// Scares the animals within the reason's scare distance of the point (for a shot heard,
		/// that distance times the shot's loudness), except the source.
		/// </summary>
		public void terrifyAnimals(Vector3 point, ScareReason reason, AnimalBehaviour source = null, float shotHeardLoudness = 0f)
		{
			float distance;
			if (!Animal.ScareDistance.TryGetValue(reason, out distance))
			{
				return;
			}
			if (reason == ScareReason.ShotHeard)
			{
				distance *= shotHeardLoudness;
			}
			foreach (var animal in m_animals.ToArray())
			{
				if (animal != source && (animal.Position - point).magnitude <= distance)
				{
					animal.context.terrifyWithDelay(point, reason);
				}
			}
		}

		/// <summary>
		/// True when the point is in front of the main camera, inside its view.
		/// </summary>
		public bool inView(Vector3 position)
		{
			Camera camera = StartGame.Get != null && StartGame.Get.MainCamera != null ? StartGame.Get.MainCamera : Camera.main;
			if (camera == null)
			{
				return false;
			}
			Vector3 viewport = camera.WorldToViewportPoint(position);
			return viewport.z > 0f && viewport.x >= 0f && viewport.x <= 1f && viewport.y >= 0f && viewport.y <= 1f;
		}

		/// <summary>
		/// Without a valid-area texture every point is valid.
		/// </summary>
		public bool IsValid(Vector3 position)
		{
			return validTexture == null || texel(validTexture, position) > TEXEL_THRESHOLD;
		}

		public bool IsSink(Vector3 position)
		{
			return m_sinkTexture != null && texel(m_sinkTexture, position) > TEXEL_THRESHOLD;
		}

		/// <summary>
		/// The point itself when valid, else the nearest valid texel's point (same height).
		/// </summary>
		public Vector3 closestValidPoint(Vector3 position)
		{
			if (IsValid(position))
			{
				return position;
			}
			Vector3 result;
			return findNearest(validTexture, position, false, out result) ? result : position;
		}

		/// <summary>
		/// The nearest sink point; with tryPeakPoint the deepest one (highest texel), nearest
		/// among equals. The position itself when the location has no sink.
		/// </summary>
		public Vector3 closestSinkPoint(Vector3 position, bool tryPeakPoint = false)
		{
			Vector3 result;
			return findNearest(m_sinkTexture, position, tryPeakPoint, out result) ? result : position;
		}

		public void PlaceDecal(GroundDecalType type, RaycastHit hit)
		{
			if (m_groundDecals != null)
			{
				m_groundDecals.Place(hit, Random.Range(0f, 360f));
			}
		}

		/// <summary>
		/// The location's bundles changed: it is disposed and no location is active.
		/// </summary>
		public void ResetActiveLocation()
		{
			dispose();
			if (m_instance == this)
			{
				m_instance = null;
			}
		}

		/// <summary>
		/// The animals go with the location; the server is not told about each of them.
		/// </summary>
		void dispose()
		{
			foreach (var animal in m_animals.ToArray())
			{
				animal.doNotNotifyServerAboutDispose();
				animal.realDispose();
			}
			m_animals.Clear();
			m_limbo.Clear();
			rain.dispose();
			bulletHit.dispose();
			if (m_groundDecals != null)
			{
				m_groundDecals.Clear();
			}
			if (m_root != null)
			{
				Object.Destroy(m_root);
				m_root = null;
			}
			m_awake = false;
		}

		bool toTexel(RLETextureInPlace texture, Vector3 position, out int x, out int z)
		{
			x = Mathf.FloorToInt(Utils.MapRange(position.x, XRange.Min, XRange.Max, 0, texture.width));
			z = Mathf.FloorToInt(Utils.MapRange(position.z, ZRange.Min, ZRange.Max, 0, texture.height));
			return x >= 0 && z >= 0 && x < texture.width && z < texture.height;
		}

		byte texel(RLETextureInPlace texture, Vector3 position)
		{
			int x, z;
			return toTexel(texture, position, out x, out z) ? texture.getTexel(x, z) : (byte)0;
		}

		Vector3 toWorld(RLETextureInPlace texture, int x, int z, float y)
		{
			return new Vector3(
				Utils.MapRange(x + 0.5f, 0, texture.width, XRange.Min, XRange.Max),
				y,
				Utils.MapRange(z + 0.5f, 0, texture.height, ZRange.Min, ZRange.Max));
		}

		/// <summary>
		/// The marked texel nearest to the position, searched ring by ring around it; with
		/// highest, the nearest of the highest valued texels (found once per texture).
		/// </summary>
		bool findNearest(RLETextureInPlace texture, Vector3 position, bool highest, out Vector3 result)
		{
			result = position;
			if (texture == null)
			{
				return false;
			}
			int px, pz;
			toTexel(texture, position, out px, out pz);

			int bestX = 0, bestZ = 0;
			long bestDistance = long.MaxValue;
			if (highest)
			{
				foreach (var texel in peakTexels(texture))
				{
					long distance = (long)(texel.x - px) * (texel.x - px) + (long)(texel.y - pz) * (texel.y - pz);
					if (distance < bestDistance)
					{
						bestDistance = distance;
						bestX = texel.x;
						bestZ = texel.y;
					}
				}
			}
			else
			{
				int maxRadius = Mathf.Max(texture.width, texture.height) + Mathf.Max(Mathf.Abs(px), Mathf.Abs(pz));
				for (int radius = 0; radius <= maxRadius && (long)radius * radius <= bestDistance; radius++)
				{
					for (int z = pz - radius; z <= pz + radius; z++)
					{
						bool edgeRow = z == pz - radius || z == pz + radius;
						for (int x = px - radius; x <= px + radius; x += edgeRow ? 1 : 2 * radius)
						{
							if (x >= 0 && z >= 0 && x < texture.width && z < texture.height && texture.getTexel(x, z) > TEXEL_THRESHOLD)
							{
								long distance = (long)(x - px) * (x - px) + (long)(z - pz) * (z - pz);
								if (distance < bestDistance)
								{
									bestDistance = distance;
									bestX = x;
									bestZ = z;
								}
							}
							if (radius == 0)
							{
								break;
							}
						}
					}
				}
			}

			if (bestDistance == long.MaxValue)
			{
				return false;
			}
			result = toWorld(texture, bestX, bestZ, position.y);
			return true;
		}

		Dictionary<RLETextureInPlace, List<BasicTypes.Point2i>> m_peakTexels = new Dictionary<RLETextureInPlace, List<BasicTypes.Point2i>>();

		/// <summary>
		/// The texels of the texture's highest value (above the threshold).
		/// </summary>
		List<BasicTypes.Point2i> peakTexels(RLETextureInPlace texture)
		{
			List<BasicTypes.Point2i> peaks;
			if (!m_peakTexels.TryGetValue(texture, out peaks))
			{
				peaks = new List<BasicTypes.Point2i>();
				byte peak = TEXEL_THRESHOLD;
				for (int z = 0; z < texture.height; z++)
				{
					for (int x = 0; x < texture.width; x++)
					{
						byte value = texture.getTexel(x, z);
						if (value > peak)
						{
							peak = value;
							peaks.Clear();
						}
						if (value == peak && value > TEXEL_THRESHOLD)
						{
							peaks.Add(new BasicTypes.Point2i(x, z));
						}
					}
				}
				m_peakTexels[texture] = peaks;
			}
			return peaks;
		}
	}
}
