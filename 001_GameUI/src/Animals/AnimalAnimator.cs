/*
 * Drives an animal's Unity Animator from game logic and reads back which logical state the
 * Animator is really in. Callers set State, which fires the matching trigger and resets every
 * other state trigger; the Animator's current or next layer 0 state is then mapped back through
 * its tag to an AnimalAnimationState. Each update call uses that target state to pick run,
 * slow-run or walk speeds from the owner and eases moveSpeed and rotationSpeed toward them. Create
 * picks a subclass by the owner's animatorType, and subclasses extend State and update with idle
 * extras or layer weights.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Animals
{
	public class AnimalAnimator : AnimalComponent
	{
		/// <summary>
		/// Fetched from the owner's GameObject in the constructor; every other member reaches it
		/// through the Animator property.
		/// </summary>
		private Animator m_animator;
		/// <summary>
		/// Parameter name hashes on the controller, filled on first use by buildExistingParameters;
		/// lookups only test whether a key is present.
		/// </summary>
		private Dictionary<int, bool> existingParameters = new Dictionary<int, bool> ();

		/// <summary>
		/// SmoothDamp velocity state carried between frames; it must persist across calls or the
		/// easing would restart every frame.
		/// </summary>
		private float m_moveSpeedChangeVelocity;
		private float m_rotationSpeedChangeVelocity;

		/// <summary>
		/// Holds the target after moveSpeedMultiplier is applied, so targetSpeedFraction compares
		/// against the scaled value.
		/// </summary>
		private float m_targetMoveSpeed;

		protected float m_moveSpeed;
		private float m_rotationSpeed;

		/// <summary>
		/// Scales the chosen target speed every frame; for example 0.5 halves the speed that
		/// moveSpeed eases toward.
		/// </summary>
		public float moveSpeedMultiplier = 1f;

		/// <summary>
		/// Lets the first State assignment push triggers even when it equals the IDLE default.
		/// </summary>
		private bool m_stateSet = false;

		private AnimalAnimationState m_state = AnimalAnimationState.IDLE;

		/// <summary>
		/// canTurn is computed once from the controller and cached in these two fields.
		/// </summary>
		private bool m_isCanTurnInitialized = false;
		private bool m_canTurn = false;

		/// <summary>
		/// Assigns m_animator first, because the Animator property used below reads it. It copies
		/// canRunSlow into the Animator and writes the three animation speed multipliers only where
		/// the controller defines those float parameters.
		/// </summary>
		internal AnimalAnimator (AnimalBehaviour an_owner) : base(an_owner)
		{
			m_animator = owner.GetComponent<Animator> ();

			canRunSlow = owner.canRunSlow;

			if (CheckIfContainsParameter ("WalkMultiplier")) {
				Animator.SetFloat (m_hashWalkMultiplier, an_owner.walkAnimMultiplier);
			}
			if (CheckIfContainsParameter ("RunMultiplier")) {
				Animator.SetFloat (m_hashRunMultiplier, an_owner.runAnimMultiplier);
			}
			if (CheckIfContainsParameter ("WoundedMultiplier")) {
				Animator.SetFloat (m_hashWoundedMultiplier, an_owner.woundedAnimMultiplier);
			}
		}

		// WARNING: every state has to be defined in the Animator Controller!
		static private Dictionary<AnimalAnimationState, int> m_hashStates = createHashStates ();

		/// <summary>
		/// Each name serves both as a trigger parameter fired by the State setter and as a state
		/// tag read back by stateHashToState, so the controller needs both for each entry. Enum
		/// values missing here, such as SWIM or NONE, fire no trigger.
		/// </summary>
		static Dictionary<AnimalAnimationState, int> createHashStates ()
		{
			var hashStates = new Dictionary<AnimalAnimationState, int> () {
				{ AnimalAnimationState.DAMAGED, Animator.StringToHash ("Damaged") },
				{ AnimalAnimationState.JUMP, Animator.StringToHash ("Jump") },
				{ AnimalAnimationState.JUMP_SCARED, Animator.StringToHash ("Jump Scared") },
				{ AnimalAnimationState.IDLE, Animator.StringToHash ("Idle") },
				{ AnimalAnimationState.DETECTED, Animator.StringToHash ("Detected") },
				{ AnimalAnimationState.WALK, Animator.StringToHash ("Walk") },
				{ AnimalAnimationState.RUN, Animator.StringToHash ("Run") },
				{ AnimalAnimationState.RUN_SLOW, Animator.StringToHash ("Run Slow") },
				{ AnimalAnimationState.DIE, Animator.StringToHash ("Die") }
			};
			return hashStates;
		}

		/// <summary>
		/// Reverse lookup from tag hash to state, built from a fresh createHashStates call so it
		/// does not depend on m_hashStates already being initialized. Two names with the same hash
		/// would make Add throw.
		/// </summary>
		static private Dictionary<int, AnimalAnimationState> m_hashes2States = createHashes2States ();

		static Dictionary<int, AnimalAnimationState> createHashes2States ()
		{
			var states = createHashStates ();
			var hashes2States = new Dictionary<int, AnimalAnimationState> ();
			foreach (var kv in states) {
				hashes2States.Add (kv.Value, kv.Key);
			}
			return hashes2States;
		}

		protected static int m_hashDiedWhileRunning = Animator.StringToHash ("Died While Running");
		protected static int m_hashRandom = Animator.StringToHash ("Random");
		protected static int m_hashIdleNoExtras = Animator.StringToHash ("IdleNoExtras");
		protected static int m_hashFlyingUpward = Animator.StringToHash ("Flying Upward");
		protected static int m_hashIdleAfterDetected = Animator.StringToHash ("Idle After Detected");
		protected static int m_hashCanRunSlow = Animator.StringToHash ("Can Run Slow");
		protected static int m_hashIdleState = Animator.StringToHash ("IdleStates");

		protected static int m_hashWalkTurnValue = Animator.StringToHash ("WalkTurn");
		protected static int m_hashRunTurnValue = Animator.StringToHash ("RunTurn");
		protected static int m_hashWoundedTurnValue = Animator.StringToHash ("WoundTurn");

		protected static int m_hashWalkMultiplier = Animator.StringToHash ("WalkMultiplier");
		protected static int m_hashRunMultiplier = Animator.StringToHash ("RunMultiplier");
		protected static int m_hashWoundedMultiplier = Animator.StringToHash ("WoundedMultiplier");

		/// <summary>
		/// Swim, StartInWater, StartAtLand and Dive are optional: their accessors check
		/// doesParameterExist first and do nothing, or read false, when the controller lacks them.
		/// </summary>
		protected static int m_hashSwim = Animator.StringToHash ("swim");
		protected static int m_hashJump = Animator.StringToHash ("Jump");
		protected static int m_hashRun = Animator.StringToHash ("Run");
		protected static int m_hashWalk = Animator.StringToHash ("Walk");
		protected static int m_hashStartInWater = Animator.StringToHash ("StartInWater");
		protected static int m_hashStartAtLand = Animator.StringToHash ("StartAtLand");
		protected static int m_hashDive = Animator.StringToHash ("Dive");

		public Animator Animator {
			get { return m_animator; }
		}

		/// <summary>
		/// Scans the controller only while the set is empty; after that, checks use the cached
		/// keys.
		/// </summary>
		private void buildExistingParameters ()
		{
			if (existingParameters.Count == 0) {		//the code is only run until the dictionary is filled. Afterwards, the dictionary is used for existence checks
				for (int i = 0; i < Animator.parameters.Length; i++) {
					existingParameters.Add (Animator.parameters [i].nameHash, true);
				}
			}
		}

		/// <summary>
		/// Hash-based existence check used by the optional triggers and the swim bool;
		/// CheckIfContainsParameter does the same by name, scanning on each call.
		/// </summary>
		private bool doesParameterExist (Int32 nameHash)
		{
			buildExistingParameters ();
			return existingParameters.ContainsKey (nameHash);
		}

		/// <summary>
		/// Multi-line text for debugging: the AI-set state, the Animator's current and target
		/// state, and for every layer its weight, current state name and, while transitioning, the
		/// next state name.
		/// </summary>
		public string DebugInfo {
			get {
				var s = "State AI set: " + State +
					"\n" +
					"State from animator: " +
					"current " + StateFromAnimator +
					", target " + TargetStateFromAnimator +
					", target disables extras? " + TargetStateNoExtras +
					")\n" +
					"Running: " + Running +
					"\n";

				for (int i = 0; i < Animator.layerCount; ++i) {
					string name = Animator.GetLayerName (i);
					s += "Animator[" + name + "]: weight:" + Animator.GetLayerWeight (i).ToString ("0.00") + " " + Animator.GetCurrentAnimatorStateInfo (i).shortNameHash.HashToName (name);
					if (Animator.IsInTransition (i)) {
						s += " -> " + Animator.GetNextAnimatorStateInfo (i).shortNameHash.HashToName (name);
					}
					s += "\n";
				}
				return s;
			}
		}

		/// <summary>
		/// Ratio of the eased speed to the scaled target, or 0 when the target is 0 so nothing is
		/// divided by zero. Example: moveSpeed 3 against a target of 6 gives 0.5; values above 1
		/// occur while slowing down.
		/// </summary>
		public float targetSpeedFraction {
			get {
				if (m_targetMoveSpeed == 0) {
					return 0;
				} else {
					return m_moveSpeed / m_targetMoveSpeed;
				}
			}
		}

		public float moveSpeed {
			get {
				return m_moveSpeed;
			}
		}

		public float rotationSpeed {
			get {
				return m_rotationSpeed;
			}
		}

		/// <summary>
		/// Speeds follow the Animator's target state, not the AI-set State, so motion matches the
		/// animation being played or blended into.
		/// </summary>
		public override void update ()
		{
			base.update ();

			var nextState = TargetStateFromAnimator;

			// The target resets to 0 each frame, so a null state or one not listed below, such as
			// IDLE, eases the animal to a stop.
			m_targetMoveSpeed = 0f;
			float rotationSpeedTarget = 0f;
			if (nextState != null) {
				switch (nextState.Value) {
				// Damaged, dying and jumping animals keep run speeds, so a hit or death while
				// running does not stop them abruptly.
				case AnimalAnimationState.DAMAGED:
				case AnimalAnimationState.DIE:
				case AnimalAnimationState.JUMP:
				case AnimalAnimationState.JUMP_SCARED:
				case AnimalAnimationState.RUN:
					m_targetMoveSpeed = owner.SpeedRun;
					rotationSpeedTarget = owner.SpeedRotationRun;
					break;
				case AnimalAnimationState.RUN_SLOW:
					m_targetMoveSpeed = owner.SpeedRunSlow;
					rotationSpeedTarget = owner.SpeedRotationRunSlow;
					break;
				case AnimalAnimationState.WALK:
				case AnimalAnimationState.SWIM:
					m_targetMoveSpeed = owner.SpeedWalk;
					rotationSpeedTarget = owner.SpeedRotationWalk;
					break;
				}
			}

			// Clamps the step to 0.001..1 seconds, so a zero delta or a long hitch cannot stall
			// the smoothing or make it overshoot.
			float timeDelta = Mathf.Min (1, Mathf.Max (0.001f, Time.deltaTime));
			// The multiplier scales the target before smoothing, so the speed eases towards the
			// scaled target.
			m_targetMoveSpeed *= moveSpeedMultiplier;
			// Infinity removes SmoothDamp's speed cap, leaving the owner's change times as the
			// only limit on how fast the speeds ease.
			m_moveSpeed = Mathf.SmoothDamp (m_moveSpeed, m_targetMoveSpeed, ref m_moveSpeedChangeVelocity, owner.TimeToChangeMoveParameters, System.Single.PositiveInfinity, timeDelta);
			m_rotationSpeed = Mathf.SmoothDamp (m_rotationSpeed, rotationSpeedTarget, ref m_rotationSpeedChangeVelocity, owner.TimeToChangeRotationParameters, System.Single.PositiveInfinity, timeDelta);
		}

		/// <summary>
		/// Based on the AI-set State; damaged and jump states count as running, matching the run
		/// speeds chosen in update.
		/// </summary>
		public bool Running {
			get {
				return State == AnimalAnimationState.RUN 
					|| State == AnimalAnimationState.RUN_SLOW
					|| State == AnimalAnimationState.JUMP
					|| State == AnimalAnimationState.JUMP_SCARED
					|| State == AnimalAnimationState.DAMAGED;
			}
		}

		public bool diedWhileRunning {
			get {
				return Animator.GetBool (m_hashDiedWhileRunning);
			}
		}

		/// <summary>
		/// Virtual so subclasses can react to entering IDLE before delegating here.
		/// </summary>
		public virtual AnimalAnimationState State {
			get {
				return m_state;
			}
			set {
				// Repeated assignments of the same state are ignored after the first, so triggers
				// are not re-fired every frame.
				if (m_state != value || !m_stateSet) {
					// Reads Running before m_state changes, so it reflects the previous state; the
					// bool lets the controller choose a running death.
					if (Running && value == AnimalAnimationState.DIE && m_state != AnimalAnimationState.NONE) {
						Animator.SetBool (m_hashDiedWhileRunning, true);
					}

					m_state = value;
					m_stateSet = true;

					// Sets only the new state's trigger and resets all others, so a trigger left
					// over from an earlier change cannot fire later.
					foreach (AnimalAnimationState animationState in Enum.GetValues(typeof(AnimalAnimationState))) {
						if (m_hashStates.ContainsKey (animationState)) {
							if (animationState == value) {
								Animator.SetTrigger (m_hashStates [animationState]);
							} else {
								Animator.ResetTrigger (m_hashStates [animationState]);
							}
						}
					}
				
					// A fresh random value in 0..1 on each state change, available to the
					// controller's transitions.
					Animator.SetFloat (m_hashRandom, UnityEngine.Random.Range (0f, 1f));
				}
			}
		}

		/// <summary>
		/// Matches the state's tag, not its name; the IdleNoExtras tag counts as IDLE, and any
		/// other unknown tag yields null.
		/// </summary>
		private AnimalAnimationState? stateHashToState (AnimatorStateInfo stateInfo)
		{
			var hash = stateInfo.tagHash;
			AnimalAnimationState state;
			if (m_hashes2States.TryGetValue (hash, out state)) {
				return state;
			}
			if (hash == m_hashIdleNoExtras) {
				return AnimalAnimationState.IDLE;
			}
			return null;
		}

		public AnimalAnimationState? StateFromAnimator {
			get {
				var stateInfo = Animator.GetCurrentAnimatorStateInfo (0);
				return stateHashToState (stateInfo);
			}
		}

		public AnimalAnimationState? NextStateFromAnimator {
			get {
				var stateInfo = Animator.GetNextAnimatorStateInfo (0);
				return stateHashToState (stateInfo);
			}
		}

		/// <summary>
		/// During a layer 0 transition this reports where the Animator is heading rather than where
		/// it currently is.
		/// </summary>
		public AnimalAnimationState? TargetStateFromAnimator {
			get {
				return Animator.IsInTransition (0) ? NextStateFromAnimator : StateFromAnimator;
			}
		}

		/// <summary>
		/// True when the target layer 0 state is tagged IdleNoExtras; subclasses use it to keep
		/// their extra layers off.
		/// </summary>
		public bool TargetStateNoExtras {
			get {
				var stateInfo = Animator.IsInTransition (0) ? Animator.GetNextAnimatorStateInfo (0) : Animator.GetCurrentAnimatorStateInfo (0);
				return stateInfo.tagHash == m_hashIdleNoExtras;
			}
		}

		public bool IdleAfterDetected {
			get {
				return Animator.GetBool (m_hashIdleAfterDetected);
			}
			set {
				Animator.SetBool (m_hashIdleAfterDetected, value);
			}
		}

		public bool canRunSlow {
			get {
				return Animator.GetBool (m_hashCanRunSlow);
			}
			set {
				Animator.SetBool (m_hashCanRunSlow, value);
			}
		}

		/// <summary>
		/// Controllers without a RunTurn parameter make TurnValue read 0 and ignore writes.
		/// </summary>
		public bool canTurn {
			get {
				if (!m_isCanTurnInitialized) {
					m_isCanTurnInitialized = true;
					m_canTurn = CheckIfContainsParameter ("RunTurn");
				}
				return m_canTurn;
			}
		}

		public float flyingUpward {
			get {
				return Animator.GetFloat (m_hashFlyingUpward);
			}
			set {
				Animator.SetFloat (m_hashFlyingUpward, value);
			}
		}

		public bool triggerJump {
			set {
				if (value) {
					Animator.SetTrigger (m_hashJump);
				} else {
					Animator.ResetTrigger (m_hashJump);
				}
			}
		}

		public bool triggerStartInWater {
			set {
				if (doesParameterExist (m_hashStartInWater)) {
					if (value) {
						Animator.SetTrigger (m_hashStartInWater);
					} else {
						Animator.ResetTrigger (m_hashStartInWater);
					}
				}
			}
		}

		public bool triggerStartAtLand {
			set {
				if (doesParameterExist (m_hashStartAtLand)) {
					if (value) {
						Animator.SetTrigger (m_hashStartAtLand);
					} else {
						Animator.ResetTrigger (m_hashStartAtLand);
					}
				}
			}
		}

		public bool triggerDive {
			set {
				if (doesParameterExist (m_hashDive)) {
					if (value) {
						Animator.SetTrigger (m_hashDive);
					} else {
						Animator.ResetTrigger (m_hashDive);
					}
				}
			}
		}

		public bool parameterSwim {
			set {
				if (doesParameterExist (m_hashSwim)) {
					Animator.SetBool (m_hashSwim, value);
				}
			}

			get {
				if (doesParameterExist (m_hashSwim)) {
					return Animator.GetBool (m_hashSwim);
				} else {
					return false;
				}
			}
		}

		//always between <-1.0;1.0>
		public float WalkTurnValue {
			get {
				return Animator.GetFloat (m_hashWalkTurnValue);
			}
			set {
				float val;
				// Clamps to ±max and then normalizes; with the default max of 2, an input of 3
				// stores 1 and an input of -1 stores -0.5.
				if (Math.Abs (value) > m_maxWalkTurnValue) {
					val = m_maxWalkTurnValue * Math.Sign (value);
				} else {
					val = value;
				}
				Animator.SetFloat (m_hashWalkTurnValue, val / m_maxWalkTurnValue);
			}
		}

		/// <summary>
		/// The getter multiplies back by the max, so with the default of 4 a stored 0.5 reads as 2.
		/// </summary>
		public float RunTurnValue {
			get {
				return Animator.GetFloat (m_hashRunTurnValue) * m_maxRunTurnValue;
			}
			set {
				float val;
				if (Math.Abs (value) > m_maxRunTurnValue) {
					val = m_maxRunTurnValue * Math.Sign (value);
				} else {
					val = value;
				}
				Animator.SetFloat (m_hashRunTurnValue, val / m_maxRunTurnValue);
			}
		}

		public float WoundedTurnValue {
			get {
				return Animator.GetFloat (m_hashWoundedTurnValue);
			}
			set {
				float val;
				if (Math.Abs (value) > m_maxWoundedTurnValue) {
					val = m_maxWoundedTurnValue * Math.Sign (value);
				} else {
					val = value;
				}
				Animator.SetFloat (m_hashWoundedTurnValue, val / m_maxWoundedTurnValue);
			}
		}

		/// <summary>
		/// Read once from ModelSettings at type initialization, falling back to the given defaults.
		/// </summary>
		private static float m_maxWalkTurnValue = Model.ModelSettings.@get.getFloat ("maxWalkTurnValue", 2f);
		private static float m_maxRunTurnValue = Model.ModelSettings.@get.getFloat ("maxRunTurnValue", 4f);
		private static float m_maxWoundedTurnValue = Model.ModelSettings.@get.getFloat ("maxWoundedTurnValue", 1.5f);

		/// <summary>
		/// Routes to the turn parameter that matches the Animator's current layer 0 state; states
		/// without a match read 0 and ignore writes.
		/// </summary>
		public float TurnValue {
			get {
				if (!canTurn) {
					return 0;
				}
				var stateNullable = StateFromAnimator;
				if (stateNullable != null) {
					switch (stateNullable.Value) {
					case AnimalAnimationState.WALK:
						return WalkTurnValue;
					case AnimalAnimationState.RUN:
						return RunTurnValue;
					case AnimalAnimationState.DAMAGED:
						return WoundedTurnValue;
					}
				}
				return 0;
			}
			set {
				if (!canTurn) {
					return;
				}
				var stateNullable = StateFromAnimator;
				if (stateNullable != null) {
					switch (stateNullable.Value) {
					case AnimalAnimationState.WALK:
						WalkTurnValue = value;
						break;
					case AnimalAnimationState.RUN:
						RunTurnValue = value;
						break;
					case AnimalAnimationState.RUN_SLOW:
						WoundedTurnValue = value;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Throws when the GameObject has no Animator and warns when root motion is on, then picks
		/// the subclass by animatorType; an unhandled type logs a warning and falls back to the
		/// base class.
		/// </summary>
		public static AnimalAnimator Create(AnimalBehaviour animal)
		{
			Animator animator = animal.GetComponent<Animator> ();
			if (animator == null) {
				throw new Exception ("No Animator component on animal");
			}
			if (animator.applyRootMotion) {
				Log.Warning("Animal animator should not applyRootMotion!");
			}
			AnimalAnimator ret;
			switch (animal.animatorType) {
			case AnimatorType.DEFAULT:
				ret = new AnimalAnimator (animal);
				break;
			case AnimatorType.MLASK:
				ret = new MlaskAnimator (animal);
				break;
			case AnimatorType.LOOK_AROUND:
				ret = new LookAroundAnimator (animal);
				break;
			case AnimatorType.CANINE:
				ret = new CanineAnimator (animal);
				break;
			case AnimatorType.JUMP_SCARED:
				ret = new JumpScaredAnimator (animal);
				break;
			default:
				Log.Warning ("Animator type " + animal.animatorType.ToString () + " not handled");
				ret = new AnimalAnimator (animal);
				break;
			}
			return ret;
		}

		/// <summary>
		/// Linear search by name over the controller parameters on each call; canTurn caches its
		/// result.
		/// </summary>
		private bool CheckIfContainsParameter (string parameter)
		{
			AnimatorControllerParameter[] parameters = m_animator.parameters;
			foreach (AnimatorControllerParameter para in parameters) {
				if (para.name == parameter) {
					return true;
				}
			}
			return false;
		}
	}
}
