/*
 * Spawns, configures and runs one hunted animal on the client. Spawn creates the animal from its
 * template and fills it from server data: stats, settings, rewards, glow, textures and blend
 * shapes. It then calls initialize, which builds the ordered m_components list. Update drives that
 * list every frame. Leaving the game takes two steps: dispose hands the animal to the active
 * location's limbo, and realDispose later notifies the server and listeners, disposes every
 * component and destroys the GameObject. Spawn must set the animal before Start runs, because
 * Start throws for any animal that Spawn did not create.
 */
using ClientConnection;
using System;
using System.Collections.Generic;
using UnityEngine;
using Animals;
using Locations;
using EnumTypes = ClientConnection.EnumTypes;
using Animal = Animals.Animal;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;

public class AnimalBehaviour : MonoBehaviour
{
	private const float FLY_START_ANGLE_DEFAULT_MIN = 30f;

	private const float FLY_START_ANGLE_DEFAULT_MAX = 60f;

	public const string OUTLINE_SHADER_NAME="Lets Hunt/Animal Outline";
	public const string STANDARD_SHADER_NAME="Lets Hunt/Animal";
	public const string ORGANS_SHADER_NAME = "Shader Forge/organs";
	public const string INFO_STARS_SHADER_NAME="Lets Hunt/Animal Info Stars";
	public const string INFO_PROGRESS_SHADER_NAME = "Lets Hunt/Animal Info Progress";

	public SkinnedMeshRenderer Mesh;
	public SkinnedMeshRenderer Mesh2;
	public GameObject Eye;


	/// <summary>
	/// When debugAnimalsFullUpdate is false, Update skips all components and only pushes the animal
	/// forward at 1 unit per second, snapping it to the ground if
	/// debugAnimalsGravityInNotFullUpdate is set.
	/// </summary>
	public static bool debugAnimalsFullUpdate=true;
	public static bool debugAnimalsGravityInNotFullUpdate=true;

	float m_pts;
	Animal m_animal;
	int m_id;
	double m_lifeTime;
	public float? MaxTimeOnLocation;
	[HideInInspector]
	public Color? glowColor;
	[HideInInspector]
	public bool eventFinishedMode;
	AnimalComponentGlow m_glowComponent;
	AnimalComponentGrounded m_groundedComponent;
	AnimalComponentSink m_sinkComponent;
	AnimalContext m_contextComponent;
	AnimalComponentInfoBar m_infoBarComponent;
	AnimalComponentDieFade m_dieFade;
	AnimalComponentSound m_soundComponent;
	AnimalComponentXRay m_xRayComponent;
	AnimalAnimator m_animalAnimator;
	public AnimatorType animatorType;
	AnimalComponentWounds m_woundsComponent;
	public bool showWoundsParticlesFromCenter;
	public GameObject overridenWoundsParticles;
	AnimalComponentHitInfo m_hitInfo;
	float m_moveDistance;
	bool m_initialized;

	static public int m_totalSpawnedAnimals;
	static public int m_maxKillableAnimals;


	/// <summary>
	/// The setter applies the new value at once to every animal the active location reports;
	/// animals spawned later read the flag at the end of Spawn.
	/// </summary>
	public static bool debugAnimalsActive {
		get {
			return m_debugAnimalsActive;
		}
		set {
			m_debugAnimalsActive = value;
			if (ActiveLocation.Get != null) {
				foreach (AnimalBehaviour ab in ActiveLocation.Get.AnimalsAll()) {
					ab.gameObject.SetActive(m_debugAnimalsActive);
				}
			}
		}
	}
	private static bool m_debugAnimalsActive = true;
	/// <summary>
	/// Like debugAnimalsActive, this switches the Animator of every current animal and is read
	/// again by each later Spawn.
	/// </summary>
	public static bool debugAnimalsAnimator {
		get {
			return m_debugAnimalsAnimator;
		}
		set {
			m_debugAnimalsAnimator = value;
			if (ActiveLocation.Get != null) {
				foreach (AnimalBehaviour ab in ActiveLocation.Get.AnimalsAll()) {
					ab.AnimalAnimator.Animator.enabled=m_debugAnimalsAnimator;
				}
			}
		}
	}
	private static bool m_debugAnimalsAnimator = true;

	//Velocity & Rotation
	//shared parameters IDLE, WALK, RUN and RUN_TO_STOP animation state

	public MinMax IdleDuration{get{return new MinMax(){Min=IdleDurationMin,Max=IdleDurationMax};}}
	/// <summary>
	/// Each range property builds a new MinMax from its two public fields on every read, so edits
	/// to the fields show up immediately.
	/// </summary>
	public float IdleDurationMin = 1f, IdleDurationMax = 10f;

	public MinMax WalkDistance{get{return new MinMax(){Min=WalkDistanceMin,Max=WalkDistanceMax};}}
	public float WalkDistanceMin = 5f, WalkDistanceMax = 25f;

	public MinMax DistanceToStopRunning{get{return new MinMax(){Min=DistanceToStopRunningMin,Max=DistanceToStopRunningMax};}}
	public float DistanceToStopRunningMin = 50f, DistanceToStopRunningMax = 125f;

	public MinMax DistanceToJump{get{return new MinMax(){Min=DistanceToJumpMin,Max=DistanceToJumpMax};}}
	public float DistanceToJumpMin = 50f, DistanceToJumpMax = 100f;

	public MinMax DetectionStateDelay{get{return new MinMax(){Min=DetectionStateDelayMin,Max=DetectionStateDelayMax};}}
	public float DetectionStateDelayMin = 8f, DetectionStateDelayMax = 12;

	public float SpeedWalk = 1f;
	public float SpeedRunSlow = 5f;
	public float SpeedRun = 10f;
	public float DeathSlideDuration = 1.5f;
	public float SpeedRotationWalk = 5f;
	public float SpeedRotationRunSlow = 25f;
	public float SpeedRotationRun = 40f;
	public float TimeToChangeMoveParameters=0.25f;
	public float TimeToChangeRotationParameters=0.5f;

	public float Weight{get{return m_weight;}}
	float m_weight=50f;
	/// <summary>
	/// Points and Rewards collapse to 0 and to a fresh empty list when the weapon that hit the
	/// animal is not allowed for its species (see isHuntAllowed).
	/// </summary>
	public float Pts{get{return isHuntAllowed()?m_pts:0f;}}
	List<Items.ItemRef> m_rewards=new List<Items.ItemRef>();

	public string waypointsSplineName=string.Empty;
	public FlyHorizontalParamsList flyHorizontalParams=new FlyHorizontalParamsList();
	public MinMax flyStartAngle;

	public Animal Animal {
		get {
			return m_animal;
		}
	}

	public int id{get{return m_id; } }

	public List<Items.ItemRef> Rewards{get{return isHuntAllowed()?m_rewards:new List<Items.ItemRef>();}}

	public double LifeTime{get{return m_lifeTime; } }

	public MinMax scareDelay=new MinMax(){Min=0,Max=0};
	public MinMax scareDelayAdd=new MinMax(){Min=0,Max=0};
	/// <summary>
	/// Derived only from scareDelay.Min, which Spawn overwrites from the animal's settings.
	/// </summary>
	public bool spawnedByWaypointSpawner{get{return scareDelay.Min>0;}}

	public float leanAnimationReturnParam=1.1f;
	public float leanAnimationLeanParam=2.5f;

	public float runAnimMultiplier=1f;
	public float walkAnimMultiplier=1f;
	public float woundedAnimMultiplier=1f;
	public bool allowBulletTime=true;

	public float LayerAnimsTransitionTime=0.5f;
	public Vector2 LayerAnimsMlaskDelay=new Vector2(1f,3f);
	public float LayerAnimsMlaskDuration=1f;
	public Vector2 LayerAnimsHeadDelay=new Vector2(1f,3f);
	public float LayerAnimsHeadDuration=1f;
	public Vector2 LayerAnimsEarsDelay=new Vector2(1f,3f);
	public float LayerAnimsEarsDuration=1f;
	public Vector2 LayerAnimsTailDelay=new Vector2(1f,3f);
	public float LayerAnimsTailDuration=1f;
	public Vector2 LayerAnimsEatWalkDelay=new Vector2(1f,3f);
	public float LayerAnimsEatWalkDuration=1f;
	public Vector2 LayerAnimsHeadWalkDelay=new Vector2(1f,3f);
	public float LayerAnimsHeadWalkDuration=1f;
	public Vector2 LookAroundDelay=new Vector2(2f,3f);
	public Vector2 HowlDelay=new Vector2(2f,3f);

	public bool noticing {
		get {
			return m_glowComponent.noticing;	
		}
		set {
			m_glowComponent.noticing=value;
		}
	}

	public AnimalComponentGrounded groundedComponent {
		get {
			return m_groundedComponent;
		}
	}
	
	public AnimalComponentSink sinkComponent {
		get {
			return m_sinkComponent;
		}
	}

	public AnimalContext context{get{return m_contextComponent;}}

	public void AnimalInfoShow()
	{
		if(m_infoBarComponent!=null)
			m_infoBarComponent.show();
	}

	public AnimalComponentDieFade dieFade {
		get {
			return m_dieFade;	
		}
	}

	public AnimalComponentSound soundComponent {
		get {
			return m_soundComponent;	
		}
	}
	
	public AnimalComponentXRay xRayComponent {
		get {
			return m_xRayComponent;	
		}
	}

	public AnimalAnimator AnimalAnimator{get{return  m_animalAnimator;}}

	/// <summary>
	/// These read the wounds component, which exists only after initialize; Bleeding alone returns
	/// false before that.
	/// </summary>
	public bool Dead{get{return !m_woundsComponent.alive;}}

	public bool Alive{get{return m_woundsComponent.alive;}}

	public bool Bleeding{get{return m_woundsComponent != null && m_woundsComponent.life<m_woundsComponent.maxLife;}}
	
	public float Life{get{return m_woundsComponent.life;}}

	public float MaxLife{get{return m_woundsComponent.maxLife;}}

	public AnimalComponentWounds wounds {
		get {
			return m_woundsComponent;	
		}
	}

	public AnimalComponentHitInfo hitInfo{get{return m_hitInfo;}}

	public Vector3 Position{get{return transform.position;} set{transform.position=value;}}

	public float moveDistance{get{return m_moveDistance;}}

	/// <summary>
	/// The frame's distance is deltaTime times the animator's moveSpeed along local forward, e.g.
	/// 0.02 s at speed 10 gives 0.2 units. Near-zero frames are skipped and moveDistance stays at
	/// the 0 that Update set.
	/// </summary>
	public void move()
	{
		if(Time.deltaTime<1e-5f)return;
		m_moveDistance=Time.deltaTime*AnimalAnimator.moveSpeed;
		this.transform.Translate(0, 0, moveDistance);

		// A player debug-holding this animal is dragged along by the same distance.
		if(Player.Get.DebugHeldAnimal==this)
		{
			Vector3 newpos=Player.Get.transform.position+moveDistance*transform.forward;
			RaycastHit floorhit,playerhit;
			if(PhysicsUtils.raycastGravity(newpos,out floorhit) && PhysicsUtils.raycastGravity(Player.Get.transform.position,out playerhit))
			{
				// Keeps the player's current height above the floor at the new spot: 1.8 above
				// ground, with new floor at y=3, puts the player at y=4.8.
				newpos=floorhit.point+Vector3.up*playerhit.distance;
			}
			Player.Get.transform.position=newpos;
		}
	}

	/// <summary>
	/// Starts one unit in front of the eye and is capped at 1 unit above the last ground hit, e.g.
	/// eye at y=5 over ground at y=2 gives y=3.
	/// </summary>
	public Vector3 eyeForCollisions {//eye returns wrong position while dead animal is playing dead animation
		get {
			Vector3 vector=Eye.transform.position+transform.forward; // added transform.forward so it starts in front of deer eyes
			if(groundedComponent!=null && groundedComponent.ground.HasValue)
			{
				vector=new Vector3(vector.x,Mathf.Min(vector.y,groundedComponent.ground.Value.point.y+1f),vector.z);
			}
			return vector;
		}
	}

	/// <summary>
	/// Spawning asks ai.spawnOnGround, later calls ask ai.keepOnGround. The ray starts at y=10000
	/// so it is above any terrain, and the result sits 0.001 above the hit. Swimming animals use
	/// the water-aware cast. With no hit, pos is left unchanged.
	/// </summary>
	public void fixPositionOnGround(ref Vector3 pos,bool spawning)
	{
		bool spawnOnGround=spawning?ai.spawnOnGround():ai.keepOnGround();
		if(spawnOnGround)
		{
			var placePosition=pos;
			placePosition.y=10000;

			RaycastHit floorhit;
			if(AnimalAnimator.parameterSwim)
			{
				if(PhysicsUtils.raycastGravityWithWater(placePosition,Vector3.down,out floorhit))
				{
					placePosition.y=floorhit.point.y+0.001f;
					pos=placePosition;
				}
			}
			else
			{
				if(PhysicsUtils.raycastGravity(placePosition,out floorhit))
				{
					placePosition.y=floorhit.point.y+0.001f;
					pos=placePosition;
				}
			}
		}
	}
	/// <summary>
	/// Outside play mode a bare prefab is allowed; in play mode only Spawn-created animals may run.
	/// </summary>
	void Start()
	{
		if(Animal==null && Application.isPlaying)
		{
			enabled=false;
			throw new Exception("AnimalBehaviour component active, but not instantiated by AnimalBehaviour.Spawn. (You probably manually added animal prefab to scene.) Disabling, create animals only using AnimalBehaviour.Spawn in game.");
		}
		initialize();
	}
	/// <summary>
	/// Guarded so it runs once: Spawn calls it directly, and the later Start call does nothing. The
	/// order of m_components is the per-frame update order, so the animator and context come before
	/// AI and rendering.
	/// </summary>
	void initialize()
	{
		if(m_initialized)return;
		m_initialized=true;

		m_addedToLimbo=false;
		m_disposed=false;
		m_disposeWithoutEvent=false;
		foreach(var smr in GetComponentsInChildren<SkinnedMeshRenderer>())
		{
			if(smr.updateWhenOffscreen)
				Log.Warning("Animal SkinnedMeshRenderer must have updateWhenOffscreen = false for performance");
		}

		m_lifeTime=0;
		// Without an assigned Eye, sight and collision checks start from the root object.
		if(Eye==null)
			Eye=this.gameObject;

		m_components.Add(m_animalAnimator=AnimalAnimator.Create(this));
		m_components.Add(m_contextComponent=new AnimalComponentUpdateContext(this));
		m_components.Add(new AnimalComponentAI(this,m_aiTree));
		m_components.Add(new AnimalComponentRendering(this));
		m_components.Add(m_soundComponent=new AnimalComponentSound(this));
		m_components.Add(m_xRayComponent=new AnimalComponentXRay(this));
		m_components.Add(m_dieFade=new AnimalComponentDieFade(this));

		// Grounded and sink components exist only for ground-kept AI. For flying animals
		// groundedComponent and sinkComponent stay null, and callers must check for that.
		if(ai.keepOnGround())
		{
			m_components.Add(m_groundedComponent=new AnimalComponentGrounded(this));
			m_components.Add(m_sinkComponent=new AnimalComponentSink(this));
			m_components.Add(new AnimalComponentUpRotation(this));
			m_components.Add(new AnimalComponentDieGrounded(this));
		}
		else
		{
			m_components.Add(new AnimalComponentAnimateFlyingUpwards(this));
			m_components.Add(new AnimalComponentDieFlying(this));
		}

		m_components.Add(m_glowComponent=new AnimalComponentGlow(this));
		m_components.Add(m_infoBarComponent=new AnimalComponentInfoBar (this));
		m_components.Add(m_woundsComponent=new AnimalComponentWounds(this));
		m_components.Add(new AnimalComponentDebugShowPath(this));
		m_components.Add(m_hitInfo=new AnimalComponentHitInfo(this));
		if(Model.DebugSettings.get. allowDebugInputs)
		{
			m_components.Add(new AnimalComponentDebugShowPath(this));
		}
		// One grounded update before PlaceAnimal, so the ground hit is known when the location
		// places the animal.
		if(m_groundedComponent!=null)
			m_groundedComponent.update();

		ActiveLocation.Get.PlaceAnimal(this);
	}

	/// <summary>
	/// Once the animal is in limbo or disposed, Update only logs and returns.
	/// </summary>
	void Update()
	{
		if(m_disposed)
		{
			Log.Warning("Update of AnimalBehaviour after real disposed!");
			return;
		}

		if(m_addedToLimbo)
		{
			Log.Warning("Update of AnimalBehaviour after added to Limbo!");
			return;
		}
		// Reset each frame, so moveDistance reports only this frame's move call.
		m_moveDistance=0;

		if(debugAnimalsFullUpdate)
		{
			// Lifetime advances only while neither the GUI nor bullet time pauses the game.
			// Components whose updateOnlyDuringGame is false still update while paused.
			bool updateTick = !LetsHuntGUI.Get.Paused && !BulletTimeRun.Get.pauseGame;
			if(updateTick)
				m_lifeTime+=Time.deltaTime;

			MemoryProfiler.CpuProfiler.BeginSample("enumerating AnimalBehaviour components");
			for(int i=0;i<m_components.Count;i++)
			{
				if(!m_components[i].updateOnlyDuringGame()||updateTick)
					m_components[i].update();
			}
			MemoryProfiler.CpuProfiler.EndSample();
		}
		else
		{
			this.transform.Translate(0, 0, 1.0f * Time.deltaTime);
			if(debugAnimalsGravityInNotFullUpdate)
			{
				Vector3 pos=Position;
				fixPositionOnGround(ref pos,false);
				Position=pos;
			}
		}
	}

	public void Debug3DRender(Material material)
	{
		foreach(var comp in m_components)
		{
			comp.debug3DRender(material);
		}
	}

	List<AnimalComponent> m_components = new List<AnimalComponent>();

	SpawnedAnimal m_spawned;
	public SpawnedAnimal spawned{get{return m_spawned;}}

	BehaviourTreeNode m_aiTree;
	public EnumTypes.AnimalAI ai;
	bool m_canRunSlow;
	public bool canRunSlow{get{return m_canRunSlow;}}

	public string m_gabrielGraphName;

	public GameObject[] antlers;
	/// <summary>
	/// Wraps from 9999 back to 1, giving object names such as "0042_" followed by the animal's
	/// Xmlid.
	/// </summary>
	public static int m_lastAnimalId;

	Model.Settings m_settings;


	/// <summary>
	/// Returns null, with no object created, when the animal's template is not loaded.
	/// </summary>
	public static AnimalBehaviour Spawn(SpawnedAnimal spawnedAnimal,SpawnParameters parameters)
	{


		var animal=Animal.Dictionary[spawnedAnimal.idAnimal];
		if(animal.Template==null)
		{
			Log.Error("Animal template "+ animal.Name+" not loaded yet, server did not say that this animal is possible on this location");
			return null;
		}

		var animalObject=GameObject.Instantiate (animal.Template,Vector3.zero,Quaternion.identity);

		m_lastAnimalId++;
		if(m_lastAnimalId>9999)m_lastAnimalId=1;
		animalObject.name=m_lastAnimalId.ToString("0000")+ "_"+animal.Xmlid;

		animalObject.transform.position=parameters.startPosition;
		animalObject.transform.rotation=parameters.startRotation;

		AnimalBehaviour ab=animalObject.GetComponent<AnimalBehaviour>();
		// Only antlers[antlersLevel-1] is shown, e.g. level 2 shows antlers[1]; level 0 or a level
		// past the array hides them all.
		for(int i=0;i<ab.antlers.Length;++i)
		{
			ab.antlers[i].SetActive(i+1==animal.antlersLevel);
		}

		// Copies the model-wide settings, then overlays this animal's server settings; every value
		// read below comes from this merged set.
		ab.m_settings=new Model.Settings(Model.ModelSettings.get);
		ab.m_settings.fromServer(spawnedAnimal.settings);

		ab.m_spawned=spawnedAnimal;
		ab.m_animal=animal;
		ab.ai=parameters.ai;
		ab.m_gabrielGraphName=parameters.gabrielGraphName;
		ab.waypointsSplineName=parameters.waypointsSplineName;
		ab.flyHorizontalParams=parameters.flyHorizontalParams;
		if(parameters.flyStartAngle.HasValue)ab.flyStartAngle=parameters.flyStartAngle.Value;
		ab.m_aiTree=AI.create(parameters,ab.m_settings);
		ab.m_weight=spawnedAnimal.weight;
		ab.m_pts=spawnedAnimal.pts;
		ab.m_id=spawnedAnimal.id;
		ab.MaxTimeOnLocation=spawnedAnimal.maxTimeOnLocation.HasValue?(float?)spawnedAnimal.maxTimeOnLocation.Value:null;


		// The prefab speeds are multiplied, which is valid only once per fresh instance. For
		// example SpeedRun 10, scale 1.2 and speedRun 1.5 give 1.2×1.5×10 = 18. Walk rotation uses
		// scale alone, while the run rotations use the run factors.
		var scale=ab.settings.getFloat("scale",1f);
		var speedRun=scale*ab.settings.getFloat("speedRun",1f);
		var speedRunSlow=scale*ab.settings.getFloat("slowSpeedRun",1f);
		var speedWalk=scale*ab.settings.getFloat("walkSpeed",1f);
		ab.SpeedWalk*=speedWalk;
		ab.SpeedRunSlow*=speedRunSlow;
		ab.SpeedRun*=speedRun;
		ab.SpeedRotationWalk*=scale;
		ab.SpeedRotationRunSlow*=speedRunSlow;
		ab.SpeedRotationRun*=speedRun;
		ab.m_canRunSlow=ab.settings.getBool("canRunSlow",true);

		// The key is suffixed with the AI's XML setting name, so each AI type can have its own
		// fearless period.
		ab.m_fearlessLifeTime=ab.settings.getFloat("fearlessLifeTime"+ab.ai.toXmlSetting());
		ab.scareDelay=ab.settings.getMinMax("scareDelay");
		ab.scareDelayAdd=ab.settings.getMinMax("scareDelayAdd");

		ab.leanAnimationReturnParam=ab.settings.getFloat("leanAnimationReturnParam",ab.leanAnimationReturnParam);
		ab.leanAnimationLeanParam=ab.settings.getFloat("leanAnimationLeanParam",ab.leanAnimationLeanParam);

		ab.DeathSlideDuration=ab.settings.getFloat("deathSlideDuration",ab.DeathSlideDuration);

		ab.walkAnimMultiplier=ab.settings.getFloat("walkMultiplier",1f);
		ab.runAnimMultiplier=ab.settings.getFloat("runMultiplier",1f);
		ab.woundedAnimMultiplier=ab.settings.getFloat("woundedMultiplier",1f);

		// In a local game its own glow switch decides. Otherwise the server's hex colour is used,
		// and an empty string leaves glowColor unchanged.
		if(StartLocalGame.Get!=null)
		{
			if(StartLocalGame.Get.animalGlow)
			{
				ab.glowColor=StartLocalGame.Get.animalGlowColor;
			}
			else
			{
				ab.glowColor=null;
			}
		}
		else
		{
			if(!string.IsNullOrEmpty(spawnedAnimal.glowColor))
				ab.glowColor= spawnedAnimal.glowColor.HexToColor();
		}

		ab.transform.localScale=ab.transform.localScale*scale;

		if(spawnedAnimal.rewards!=null && spawnedAnimal.rewards.list!=null)
		{
			foreach(var ir in spawnedAnimal.rewards.list)
			{
				// Rewards whose amount is missing or not positive are dropped.
				if(ir.amount!=null && ir.amount.Value>0)
				{
					var itemRef=Items.ItemRef.fromServer(ir);
					ab.m_rewards.Add(itemRef);
				}
			}
		}
		if(ab.Mesh==null)
		{
			Log.Warning("AnimalBehaviour.Mesh not assigned");
		}
		else
		{
			// Renderer.material yields this renderer's own material instance, so the texture does
			// not leak to other animals sharing the prefab material.
			ab.mainMaterial.mainTexture = animal.MainTexture;

			if (ab.secondMaterial != null && animal.SecondTexture != null)
			{
				ab.secondMaterial.mainTexture = animal.SecondTexture;
			}

			setBlendShapeOnMesh (ab.Mesh, animal);

		}
		if (ab.Mesh2) {
			setBlendShapeOnMesh (ab.Mesh2, animal);
		}

		// Runs after the textures are set, so its colours land on the same material instances.
		var matPerColor=ab.GetComponent<AnimalMaterialPerColor>();
		if (matPerColor) {
			matPerColor.initialize();
		}

		// Called here rather than left to Start, so the components and the AnimalAnimator exist
		// before the spawn event and before the Animator line below.
		ab.initialize();

		Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_AnimalSpawn(){animalBehaviour=ab});

		ab.AnimalAnimator.Animator.enabled=debugAnimalsAnimator;
		ab.gameObject.SetActive(debugAnimalsActive);

		m_totalSpawnedAnimals++;
		// Only animals with at least one star count toward the killable maximum.
		if(animal.Stars>0)m_maxKillableAnimals++;

		return ab;
	}

	/// <summary>
	/// Blend weights are either 0 or 100. Female wins regardless of stars; otherwise 1 star sets l1
	/// and 2 stars sets l2, and any other star count leaves all three at 0.
	/// </summary>
	private static void setBlendShapeOnMesh(SkinnedMeshRenderer mesh, Animal animal)
	{
		float female = 0;
		float l1 = 0;
		float l2 = 0;

		if (animal.Gender == EnumTypes.Gender.FEMALE) 
			female = 100;
		else if(animal.Stars == 1)
			l1 = 100;
		else if(animal.Stars == 2)
			l2 = 100;

		mesh.setBlendShape ("female", female, animal.Xmlid);
		mesh.setBlendShape ("l1", l1, animal.Xmlid);
		mesh.setBlendShape ("l2", l2,  animal.Xmlid);
	}

	bool m_disposed;
	bool m_addedToLimbo;
	bool m_disposeWithoutEvent;

	public Model.Settings settings{get{return m_settings;}}

	public Material mainMaterial{get{return Mesh.material;}}
	/// <summary>
	/// Null when the mesh has only one material.
	/// </summary>
	public Material secondMaterial{get{ return Mesh.materials.Length>1?Mesh.materials[1]:null;}}
	
	/// <summary>
	/// Must be called before realDispose to suppress the server dispose request.
	/// </summary>
	public void doNotNotifyServerAboutDispose()
	{
		m_disposeWithoutEvent=true;
	}
	/// <summary>
	/// Only queues the animal in the location's limbo, once; a repeat call before realDispose does
	/// nothing. Actual teardown happens in realDispose.
	/// </summary>
	public void dispose()
	{
		if(m_disposed)
		{
			Log.Warning("T3021 - Tried to dispose already disposed animal");
			return;
		}
		if(!m_addedToLimbo)
		{
			m_addedToLimbo=true;
			ActiveLocation.Get.addAnimalToLimbo(this);
		}
	}
	
	/// <summary>
	/// Order: server request (unless suppressed), local dispose event, player notification,
	/// component disposal, then Destroy. m_disposed is set before Destroy, so any later call only
	/// logs.
	/// </summary>
	public void realDispose()
	{
		if(m_disposed)
		{
			Log.Warning("T3021 - Tried to real dispose already disposed animal");
			return;
		}
		if(!m_disposeWithoutEvent)
			Network.AskQuery(new MessageDisposeAnimalRequest(this));

		Model.GameContext.Get.localGameEvents.dispatchEvent (new Model.GameEvent_AnimalDispose(){animalBehaviour=this});
		if(Player.Get!=null)
			Player.Get.animalDisposeNotification(this);

		foreach (var component in m_components) {
			component.dispose ();
		}
		m_disposed=true;
		Destroy (gameObject);
	}

	void OnDrawGizmos()
	{
		this.transform.drawGizmoIndicator(null,0.5f);
	}

	public bool linecastSight(Vector3 p1)
	{
		var result=PhysicsUtils.linecastAnimalSight(eyeForCollisions,p1);
		return result;
	}

	/// <summary>
	/// True when nothing has hit the animal, when the hitting weapon has no species list, or when
	/// that list contains this species.
	/// </summary>
	bool isHuntAllowed()
	{
		return m_woundsComponent.hitUsedItem==null || 
				m_woundsComponent.hitUsedItem.weapon.AllowedSpecies==null ||
				m_woundsComponent.hitUsedItem.weapon.AllowedSpecies.Contains(Animal.Species);
	}

	public bool inPlayerView()
	{
		return ActiveLocation.Get.inView(Position);
	}

	public string DebugInfo{get{

			var r=id+" "+ai+" "+Animal.Name+" "+ Animal.Color + " "+ Animal.Gender+" "+Animal.Stars+" "+
				Life.ToString("0.0")+ "/"+MaxLife.ToString("0.0")
			+"\n"+"Fearless now:"+fearlessNow.ToString()+"\n"+
					AnimalAnimator.DebugInfo;
			foreach(var comp in m_components)
			{
				r+=comp.debugInfo();
			}
			return r;
		}}

	/// <summary>
	/// True while lifetime has not passed the fearless period, or while a grounded animal has not
	/// yet reached its sink place; without a sink component only the time rule applies.
	/// </summary>
	public bool fearlessNow{ get {
			return LifeTime <= m_fearlessLifeTime || sinkComponent!=null && !sinkComponent.wasInSinkPlace;
		}}

	float m_fearlessLifeTime;
}
