/*
 * Spawn points decide which animals appear, where and when, and the shared base class runs the
 * timing. On each update the countdown drops, and when it reaches zero it is reset to the
 * interval, probability-texture observers are prepared, and the subclass's askForNextSpawn runs.
 * The local variant stores its start and destination in two scene GameObjects and sends one spawn
 * message per animal. The server variant is filled from backend map data, sends one spawn request,
 * and places whatever animals come back in onSpawn. Both variants choose each animal's position
 * through processNextSpawn, and they wrap each batch in the spawner's groupsBegin and groupsEnd
 * calls.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientConnection;
using ClientConnection.Extensions;
using Animals;
using Model;
using PathFinding.Graph;
using EnumTypes = ClientConnection.EnumTypes;
using Common = Model.Common;
using Vector3 = UnityEngine.Vector3;
using Animal = Animals.Animal;
using GabrielGraph = PathFinding.Graph.GabrielGraph;

namespace Locations {

	public class ListSpawnPoint : List<SpawnPoint> {
		/// <summary>
		/// Linear search that returns the first entry with a matching Id; when none matches it logs
		/// a warning and returns null, so callers must handle null.
		/// </summary>
		public SpawnPoint findId(int id) {
			foreach (SpawnPoint sp in this) {
				if (sp.Id == id) {
					return sp;
				}
			}
			Log.Warning("Not found spawn point id " + id);
			return null;
		}
	}

	/// <summary>
	/// The four positional overrides read and write the transforms of two scene objects, so moving
	/// those objects in the scene changes where animals start and head.
	/// </summary>
	public class LocalSpawnPoint : SpawnPoint {
		private GameObject m_start;
		private GameObject m_dest;

		/// <summary>
		/// The object names use Xmlid as it is at construction; a later assign changes Xmlid but
		/// does not rename them.
		/// </summary>
		public LocalSpawnPoint() {
			m_start = createSpawnPointGameObject(Xmlid+" start position+rotation", Color.green);
			m_dest = createSpawnPointGameObject(Xmlid+" dest position+rotation", Color.red);
		}

		public override Vector3 startPosition {
			get {return m_start.transform.position; }
			set { m_start.transform.position = value; }
		}

		public override Quaternion startRotation {
			get { return m_start.transform.rotation; } 
			set { m_start.transform.rotation = value; }
		}

		public override Vector3 destPosition {
			get { return m_dest.transform.position; } 
			set { m_dest.transform.position = value; }
		}

		public override Quaternion destRotation {
			get { return m_dest.transform.rotation; } 
			set { m_dest.transform.rotation = value; }
		}

		public GameObject start {
			get { return m_start; }
		}

		public GameObject dest {
			get { return m_dest; }
		}

		/// <summary>
		/// Copies every setting from another spawn point; Xmlid becomes "local.copy." plus the
		/// source Name. The animal list and fly parameters go through deepCopy and the ranges are
		/// rebuilt, while the probability textures are assigned directly.
		/// </summary>
		public void assign(SpawnPoint sourceSpawnPoint) {
			Xmlid = "local.copy." + sourceSpawnPoint.Name;
			delay = sourceSpawnPoint.delay;
			interval = sourceSpawnPoint.interval;
			quantity = sourceSpawnPoint.quantity;
			ai = sourceSpawnPoint.ai;
			gabrielGraphName = sourceSpawnPoint.gabrielGraphName;
			overideSpawnWithGraph = sourceSpawnPoint.overideSpawnWithGraph;
			waypointsSplineName = sourceSpawnPoint.waypointsSplineName;
			animalsQuantity = new MinMaxUInt { Min = sourceSpawnPoint.animalsQuantity.Min, Max = sourceSpawnPoint.animalsQuantity.Max};
			animals = sourceSpawnPoint.animals.deepCopy();
			flyHorizontalParams = sourceSpawnPoint.flyHorizontalParams.deepCopy();
			flyStartAngle = sourceSpawnPoint.flyStartAngle;
			startProbabilityTexture = sourceSpawnPoint.startProbabilityTexture;
			destProbabilityTexture = sourceSpawnPoint.destProbabilityTexture;
			startTextureName = sourceSpawnPoint.startTextureName;
			destTextureName = sourceSpawnPoint.destTextureName;
			startTextureDistance = sourceSpawnPoint.startTextureDistance.HasValue ? new MinMax(sourceSpawnPoint.startTextureDistance.Value) : (MinMax?)null;
			destTextureDistance = sourceSpawnPoint.destTextureDistance.HasValue ? new MinMax(sourceSpawnPoint.destTextureDistance.Value) : (MinMax?)null;
			randomizeStartTextureOnce = sourceSpawnPoint.randomizeStartTextureOnce;
			randomizeDestTextureOnce = sourceSpawnPoint.randomizeDestTextureOnce;
			alreadyRandomizedStart = sourceSpawnPoint.alreadyRandomizedStart;
			alreadyRandomizedDest = sourceSpawnPoint.alreadyRandomizedDest;
			groupCount = new MinMaxUInt(sourceSpawnPoint.groupCount);
			groupDistance = new MinMax(sourceSpawnPoint.groupDistance);
			flyingTargetAltitude = sourceSpawnPoint.flyingTargetAltitude;

			// The countdown, use count and cached randomized positions also carry over, so the
			// copy continues the source's schedule and its "randomize once" picks instead of
			// starting fresh.
			m_secondsToNextSpawn = sourceSpawnPoint.secondsToNextSpawn;
			m_usedCount = sourceSpawnPoint.usedCount;

			// Writing to the transforms here has the same effect as setting the overridden
			// properties.
			m_start.transform.position = sourceSpawnPoint.startPosition;
			m_start.transform.rotation = sourceSpawnPoint.startRotation;
			m_dest.transform.position = sourceSpawnPoint.destPosition;
			m_dest.transform.rotation = sourceSpawnPoint.destRotation;
		}

		/// <summary>
		/// Each object gets a gizmo behaviour with radius 0.75 that points back to this spawn
		/// point, plus an ImmortalBehaviour.
		/// </summary>
		private GameObject createSpawnPointGameObject(string name, Color color) {
			GameObject go = new GameObject(name);
			SpawnPointBehaviour spawnBehaviour = go.AddComponent<SpawnPointBehaviour>();
			spawnBehaviour.Color = color;
			spawnBehaviour.Radius = 0.75f;
			spawnBehaviour.spawnPoint = this;
			go.AddComponent<ImmortalBehaviour>();
			return go;
		}

		/// <summary>
		/// Spawns only while quantity is unset or fewer uses than quantity have happened, and only
		/// when the animal list is non-empty. With quantity 3, the first three timer expiries spawn
		/// and later ones do nothing. Each spawning expiry counts one use no matter how many
		/// animals are then requested.
		/// </summary>
		override protected void askForNextSpawn() {
			if (!quantity.HasValue || m_usedCount < quantity.Value) {
				if (animals.Count != 0) {
					Log.Info("Spawning from spawn point "+Name, Log.ECategory.SPAWN);
					
					m_usedCount++;

					uint animalsQuantityGoal = animalsQuantity.Random();
					// Every request sent between groupsBegin and groupsEnd belongs to one grouping
					// pass that uses this point's group count and distance; the pass is closed
					// with Xmlid.
					ActiveLocation.Get.spawner.groupsBegin(groupCount, groupDistance);
					// Runs from 1 to the goal inclusive, so a goal of 3 gives three iterations and
					// a goal of 0 gives none; each animal is drawn at random and placed on its
					// own.
					for (uint animalQuantityIndex = 1; animalQuantityIndex <= animalsQuantityGoal; ++animalQuantityIndex) {
						Animal curAnimal = animals.random();

						Vector3 spawnStartPosition;
						Quaternion spawnStartRotation;
						bool spawnLocationSensible = processNextSpawn(out spawnStartPosition, out spawnStartRotation);
	
						// An animal whose position fails the spawner check is logged and skipped,
						// so fewer animals than drawn may be requested.
						if (!spawnLocationSensible) {
							Log.Info("Animal on non-sensible position " + curAnimal.Name, Log.ECategory.SPAWN);
						} else {
							// destPosition is read after processNextSpawn, so it holds the
							// destination that may have just been picked from the texture.
							SpawnParameters spawnParameters = new SpawnParameters { startPosition = spawnStartPosition, startRotation = spawnStartRotation, destPosition = destPosition, ai = ai };
							spawnParameters.targetAltitude = flyingTargetAltitude;
							spawnParameters.flyHorizontalParams = flyHorizontalParams;
							spawnParameters.flyStartAngle = flyStartAngle;
							spawnParameters.waypointsSplineName = waypointsSplineName;
							spawnParameters.gabrielGraphName = gabrielGraphName;
							Network.AskQuery(new MessageSpawnAnimal(curAnimal, spawnParameters, null, false));
						}
					}
					ActiveLocation.Get.spawner.groupsEnd(Xmlid);
				}
			}
		}

		public void dispose() {
			Utils.destroySmart<GameObject>(ref m_start);
			Utils.destroySmart<GameObject>(ref m_dest);
		}
	}

	/// <summary>
	/// Positions are plain fields here. Spawning is a request to the server, whose reply is handled
	/// by onSpawn.
	/// </summary>
	public class ServerSpawnPoint : SpawnPoint {
		private Vector3 m_startPosition;
		private Quaternion m_startRotation;
		private Vector3 m_destPosition;
		private Quaternion m_destRotation;

		public ServerSpawnPoint(GameMap.Region.Location.SpawnPoint input) {
			fromBackend(input);
		}

		public override Vector3 startPosition {
			get {
				return m_startPosition;
			}
			set {
				m_startPosition = value;
			}
		}

		public override Quaternion startRotation {
			get {
				return m_startRotation;
			}
			set {
				m_startRotation = value;
			}
		}

		public override Vector3 destPosition {
			get {
				return m_destPosition;
			}
			set {
				m_destPosition = value;
			}
		}

		public override Quaternion destRotation {
			get {
				return m_destRotation;
			}
			set {
				m_destRotation = value;
			}
		}

		/// <summary>
		/// Optional backend fields overwrite the base defaults only when they are present, so a
		/// missing groupCount keeps one group.
		/// </summary>
		private void fromBackend(GameMap.Region.Location.SpawnPoint input) {
			this.FromServer(input.common);
			startPosition = input.startPosition.ToVector3();
			// The target altitude is taken from the height of the start position.
			flyingTargetAltitude = input.startPosition.ToVector3().y;	// Not included in CAP 7
			startRotation = input.startCamera.ToQuaternion();
			destPosition = input.destPosition.ToVector3();
			destRotation = input.destCamera.ToQuaternion();
			delay = input.delay;
			interval = input.interval;
			quantity = input.quantity;
			ai = (EnumTypes.AnimalAI)input.ai;
			gabrielGraphName = input.gabrielGraphName;
			waypointsSplineName = input.waypointsName;
			overideSpawnWithGraph = input.overrideSpawnWithGraph;
			animalsQuantity = input.animalsQuantity.ToModel();
			// Each backend animal reference becomes a probability entry that carries its
			// probability and unlocked flag, looked up by animal id.
			animals = new AnimalProbabilityList();
			if (animals != null) {
				foreach (SpawnAnimalRef animalRef in input.animals) {
					animals.Add(new AnimalProbability { animal = Animal.Dictionary[animalRef.animal.idAnimal], probability = animalRef.animal.p, forceUnlocked = animalRef.unlocked });
				}
			}
			// Null value check added to support a version of CAP where it is corectly possible to specify no values for these two fields at once
			if (input.flyStartAngle != null) {
				flyStartAngle = input.flyStartAngle.ToModel();
			}
			// In some versions, the flight parameters are not given these default values
			FlyHorizontalParamsList flyHorParams = new FlyHorizontalParamsList();
			// Angles and changes are paired by index up to the shorter array; arrays of length 3
			// and 2 give at most two parameters. Pairs with a null side are skipped.
			if((input.flyHorizontalAngle != null) && (input.flyHorizontalAngleChange != null)) {
				int minArrayLength = Mathf.Min(input.flyHorizontalAngle.Length, input.flyHorizontalAngleChange.Length);
				for (int i = 0; i < minArrayLength; ++i) {
					// Null value check added to support a version of CAP where it is corectly possible to specify no values for these two fields at once
					if ((input.flyHorizontalAngle[i] != null) && (input.flyHorizontalAngleChange[i] != null)) {
						MinMax angle = input.flyHorizontalAngle[i].ToModel();
						MinMax? change = null;
						// A change range with a negative min or max is dropped to null while its
						// angle is kept.
						if ((input.flyHorizontalAngleChange[i] != null) && (input.flyHorizontalAngleChange[i].min >= 0f) && (input.flyHorizontalAngleChange[i].max >= 0f)) {
							change = input.flyHorizontalAngleChange[i].ToModel();
						}
						flyHorParams.Add(new FlyHorizontalParam() { angle = angle, change = change });
					}
				}
			}
			// The list is assigned even when empty, which replaces the default list.
			flyHorizontalParams = flyHorParams;
			startTextureName = input.startTexture;
			destTextureName = input.destTexture;
			if (input.randomizeStartTextureOnce != null) {
				randomizeStartTextureOnce = (bool)input.randomizeStartTextureOnce;
			}
			if (input.randomizeDestTextureOnce != null) {
				randomizeDestTextureOnce = (bool)input.randomizeDestTextureOnce;
			}
			if (input.startTextureDistance != null) {
				startTextureDistance = input.startTextureDistance.ToModel();
			}
			if (input.destTextureDistance != null) {
				destTextureDistance = input.destTextureDistance.ToModel();
			}
			if (input.groupCount != null) {
				groupCount = input.groupCount.ToModel();
			}
			if (input.groupDistance != null) {
				groupDistance = input.groupDistance.ToModel();
			}
		}

		/// <summary>
		/// Reply handler for the spawn request. A null array does nothing and opens no group. Each
		/// returned animal gets its own position, and animals whose position fails the check are
		/// skipped without logging.
		/// </summary>
		public void onSpawn(SpawnedAnimal[] spawnedAnimals) {
			Spawner spawner = ActiveLocation.Get.spawner;
			if (spawnedAnimals != null) {
				spawner.groupsBegin(groupCount, groupDistance);
				foreach (SpawnedAnimal spawnedAnimal in spawnedAnimals) {
					Vector3 spawnStartPosition;
					Quaternion spawnStartRotation;
					bool spawnLocationSensible = processNextSpawn(out spawnStartPosition, out spawnStartRotation);

					if (spawnLocationSensible) {
						AnimalBehaviour.Spawn(spawnedAnimal, new SpawnParameters { startPosition = spawnStartPosition, startRotation = spawnStartRotation, destPosition = destPosition, ai = ai, gabrielGraphName = gabrielGraphName, waypointsSplineName = waypointsSplineName, targetAltitude = flyingTargetAltitude, flyHorizontalParams = flyHorizontalParams, flyStartAngle = flyStartAngle });
					}
				}
				spawner.groupsEnd(Xmlid);
			}
		}

		/// <summary>
		/// Unlike the local variant, this checks neither quantity nor the animal list; every expiry
		/// counts a use and sends a request.
		/// </summary>
		override protected void askForNextSpawn() {
			Log.Info("Spawning from spawn point "+Name, Log.ECategory.SPAWN);
			
			m_usedCount++;

			Network.AskQuery(new MessageSpawnRequest(this, new MessageSpawnRequest.OnSpawnSucceed(onSpawn)));
		}
	}

	/// <summary>
	/// Defines what, where and when animals are spawned.
	/// </summary>
	public abstract class SpawnPoint : Common {
		public bool enabled = true;	// Only developer's setting from unity scene's spawn point .prefab.
		public bool visible = true; // Only developer's setting from unity scene's spawn point .prefab.
		public uint delay;
		public uint interval;
		/// <summary>
		/// Null means no spawn limit in the local variant.
		/// </summary>
		public uint? quantity;
		/// <summary>
		/// The defaults give one group of one animal, with group distance between 15 and 20.
		/// </summary>
		public MinMaxUInt groupCount = new MinMaxUInt() { Min = 1, Max = 1 };
		public MinMax groupDistance = new MinMax { Min = 15f, Max = 20f };
		public MinMaxUInt animalsQuantity = new MinMaxUInt() { Min = 1, Max = 1 };
		public AnimalProbabilityList animals = new AnimalProbabilityList();
		public EnumTypes.AnimalAI ai;
		public string gabrielGraphName;
		public bool overideSpawnWithGraph;
		public string waypointsSplineName;
		public ProbabilityTexture startProbabilityTexture;
		public ProbabilityTexture destProbabilityTexture;
		public string startTextureName;	// Only developer's setting from unity scene's spawn point .prefab.
		public string destTextureName;	// Only developer's setting from unity scene's spawn point .prefab.
		public MinMax? startTextureDistance;
		public MinMax? destTextureDistance;
		public bool randomizeStartTextureOnce;
		public bool randomizeDestTextureOnce;
		/// <summary>
		/// Cached picks from the probability textures, reused when the matching "randomize once"
		/// flag is set.
		/// </summary>
		public Vector3? alreadyRandomizedStart;
		public Vector3? alreadyRandomizedDest;
		public FlyHorizontalParamsList flyHorizontalParams = new FlyHorizontalParamsList();
		public MinMax? flyStartAngle;
		public float flyingTargetAltitude;
		/// <summary>
		/// Counts down in seconds. It stays 0 until reset sets it to delay, so an update before
		/// reset spawns at once.
		/// </summary>
		protected float m_secondsToNextSpawn;
		protected uint m_usedCount;

		public abstract Vector3 startPosition { get; set; }
		public abstract Quaternion startRotation { get; set; }	// Rotation is always applied on-top of the terrain.
		public abstract Vector3 destPosition { get; set; }
		public abstract Quaternion destRotation { get; set; }	// Rotation is always applied on-top of the terrain.

		/// <summary>
		/// Observers are set up lazily and only once an active location exists, from that
		/// location's X and Z ranges and initial position; the initialized flag stops repeat setup.
		/// </summary>
		private void initializeObserversIfNeeded() {
			if (ActiveLocation.Get != null) {
				if ((startProbabilityTexture != null) && (!startProbabilityTexture.initialized)) {
					startProbabilityTexture.initializeObserver(ActiveLocation.Get.XRange, ActiveLocation.Get.ZRange, ActiveLocation.Get.initialPosition);
				}
				if ((destProbabilityTexture != null) && (!destProbabilityTexture.initialized)) {
					destProbabilityTexture.initializeObserver(ActiveLocation.Get.XRange, ActiveLocation.Get.ZRange, ActiveLocation.Get.initialPosition);
				}
			}
		}

		/// <summary>
		/// Replaces the start with a random graph vertex, and does so permanently: in the local
		/// variant this moves the start object. A missing graph or vertex logs a warning and keeps
		/// the previous start.
		/// </summary>
		private void processOverrideSpawnWithRandomGabrielGraphVertex() {
			if (overideSpawnWithGraph) {
				GabrielGraph spawnGraph = GabrielGraph.RetrieveFromLocation(ActiveLocation.Get.Location, gabrielGraphName);
				if (spawnGraph == null) { log("spawnGraph is null", ActiveLocation.Get); return; }	// T3021
				GabrielVertice spawnVertex = spawnGraph.getRandomVertex();
				if (spawnVertex == null) { log("spawnVertex is null", ActiveLocation.Get); return; }
				startPosition = spawnVertex.position;
				startRotation = Quaternion.Euler(spawnVertex.rotation);
			}
		}

		/// <summary>
		/// Without a destination texture the destination is unchanged. Otherwise a new point is
		/// picked from the current destination and the start height, using the distance range when
		/// set, and then cached. The cache is reused on later calls only when
		/// randomizeDestTextureOnce is set.
		/// </summary>
		private void processNextRandomDestinationFromTexture() {
			if (destProbabilityTexture == null) return;
			if (randomizeDestTextureOnce && alreadyRandomizedDest.HasValue) {
				destPosition = alreadyRandomizedDest.Value;
			} else {
				float spawnPointY = startPosition.y;
				Spawner spawner = ActiveLocation.Get.spawner;

				if (destTextureDistance.HasValue) {
					destPosition = spawner.randomPositionWithDistance(destProbabilityTexture, destPosition, spawnPointY, destTextureDistance.Value);
				} else {
					destPosition = spawner.randomPosition(destProbabilityTexture, destPosition, spawnPointY);
				}

				alreadyRandomizedDest = destPosition;
			}
		}

		/// <summary>
		/// Order matters: the graph override runs first so the later steps see the new start, and
		/// the destination is picked before spawnTransform, which takes it as input. The result
		/// reports whether the spawner found a sensible location.
		/// </summary>
		protected bool processNextSpawn(out Vector3 spawnStartPosition, out Quaternion spawnStartRotation) {
			processOverrideSpawnWithRandomGabrielGraphVertex();
			processNextRandomDestinationFromTexture();

			spawnStartPosition = startPosition;
			spawnStartRotation = startRotation;

			bool spawnLocationSensible = false;
			// A cached start counts as sensible without asking the spawner; startPosition already
			// holds the cached value from the earlier write-back.
			if (randomizeStartTextureOnce && alreadyRandomizedStart.HasValue) {
				spawnLocationSensible = true;
			} else {
				spawnLocationSensible = ActiveLocation.Get.spawner.spawnTransform(ref spawnStartPosition, ref spawnStartRotation, destPosition, ai, ActiveLocation.Get.initialPosition, startProbabilityTexture, startTextureDistance);
				// The adjusted position is written back only when a start texture was used, but
				// the adjusted rotation is always written back.
				if ((spawnLocationSensible) && (startProbabilityTexture != null)) {
					alreadyRandomizedStart = spawnStartPosition;
					startPosition = alreadyRandomizedStart.Value;
				}
				startRotation = spawnStartRotation;
			}

			// This is only a diagnostic for ground-spawning AI without a start texture; it does
			// not change the result.
			if ((startProbabilityTexture == null) && ai.spawnOnGround() && !ActiveLocation.Get.IsValid(startPosition)) {
				Log.Info("Spawn point " + Xmlid + " start position " + startPosition + " is not valid according to Valid texture", Log.ECategory.PATH_FINDING);
			}

			return spawnLocationSensible;
		}

		/// <summary>
		/// Builds a warning that includes the location's Xmlid, or placeholder text when there is
		/// no active location.
		/// </summary>
		protected void log(string message, ActiveLocation activeLoc) {
			string activeLocName = (activeLoc == null) ? "location is null!" : activeLoc.Location.Xmlid;
			Log.Warning("T3021 - " + message + ", location id = " + activeLocName);
		}

		protected abstract void askForNextSpawn();

		public float secondsToNextSpawn {
			get {
				return m_secondsToNextSpawn;
			}
		}

		public uint usedCount {
			get {
				return m_usedCount;
			}
		}

		/// <summary>
		/// After reset, the first spawn comes delay seconds later and the use count starts again
		/// from zero.
		/// </summary>
		public void reset() {
			m_usedCount = 0;
			m_secondsToNextSpawn = delay;
		}

		/// <summary>
		/// With delay 5 and interval 10, spawns happen at 5 s, 15 s, 25 s and so on. Any overshoot
		/// is discarded because the countdown is set to interval rather than added to it. Each call
		/// spawns at most once, and a disabled point keeps its countdown frozen.
		/// </summary>
		public void update(float timeToConsume) {
			if (enabled) {
				m_secondsToNextSpawn -= timeToConsume;
				if (m_secondsToNextSpawn <= 0) {
					m_secondsToNextSpawn = interval;

					initializeObserversIfNeeded();
					askForNextSpawn();
				}
			}
		}
	}
}
