// The engine's stand-in: Animator, Animation, AnimationCurve: they hold their parameters and states and animate nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal int m_Hash;
		internal float m_Time;
		public int fullPathHash { get { return m_Hash; } }
		public int shortNameHash { get { return m_Hash; } }
		public int nameHash { get { return m_Hash; } }
		public int tagHash { get { return 0; } }
		public float normalizedTime { get { return m_Time; } }
		public float length { get { return 1f; } }
		public float speed { get { return 1f; } }
		public bool loop { get { return false; } }
		public bool IsName(string name) { return Animator.StringToHash(name) == m_Hash || Animator.StringToHash(name.Substring(name.LastIndexOf('.') + 1)) == m_Hash; }
		public bool IsTag(string tag) { return false; }
	}
	public struct AnimatorClipInfo { public AnimationClip clip { get; set; } public float weight { get; set; } }
	public struct AnimatorTransitionInfo { public int nameHash { get { return 0; } } public float normalizedTime { get { return 0f; } } }
	public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }
	public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }
	public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }
	public class AnimatorControllerParameter { public string name { get; set; } public int nameHash { get { return Animator.StringToHash(name); } } public AnimatorControllerParameterType type { get; set; } }
	public class RuntimeAnimatorController : Object { public AnimationClip[] animationClips { get; set; } = new AnimationClip[0]; }
	public class AnimatorOverrideController : RuntimeAnimatorController
	{
		readonly Dictionary<string, AnimationClip> m_Overrides = new Dictionary<string, AnimationClip>();
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public AnimationClip this[string name] { get { return m_Overrides.TryGetValue(name, out var c) ? c : null; } set { m_Overrides[name] = value; } }
	}
	public class Avatar : Object { public bool isValid { get { return true; } } }

	public abstract class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash) { }
		public virtual void OnStateMachineExit(Animator animator, int stateMachinePathHash) { }
	}

	// Holds parameters and the state last played; no state machine runs, so no transition happens on its own.
	public class Animator : Behaviour
	{
		readonly Dictionary<int, object> m_Params = new Dictionary<int, object>();
		readonly Dictionary<int, AnimatorStateInfo> m_States = new Dictionary<int, AnimatorStateInfo>();
		readonly List<StateMachineBehaviour> m_Behaviours = new List<StateMachineBehaviour>();
		public static int StringToHash(string name)
		{
			unchecked { uint h = 2166136261; foreach (char c in name ?? "") h = (h ^ c) * 16777619; return (int)h; }
		}
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public Avatar avatar { get; set; }
		public float speed { get; set; } = 1f;
		public bool applyRootMotion { get; set; }
		public bool isInitialized { get { return true; } }
		public bool hasBoundPlayables { get { return false; } }
		public int layerCount { get { return 1; } }
		public bool isHuman { get { return false; } }
		public bool fireEvents { get; set; } = true;
		public bool keepAnimatorControllerStateOnDisable { get; set; }
		public AnimatorCullingMode cullingMode { get; set; }
		public AnimatorUpdateMode updateMode { get; set; }
		public Vector3 deltaPosition { get { return Vector3.zero; } }
		public Quaternion deltaRotation { get { return Quaternion.identity; } }
		public AnimatorControllerParameter[] parameters { get { return new AnimatorControllerParameter[0]; } }
		T Get<T>(int id) { return m_Params.TryGetValue(id, out var v) && v is T t ? t : default(T); }
		public void SetTrigger(string name) { m_Params[StringToHash(name)] = true; }
		public void SetTrigger(int id) { m_Params[id] = true; }
		public void ResetTrigger(string name) { m_Params[StringToHash(name)] = false; }
		public void ResetTrigger(int id) { m_Params[id] = false; }
		public void SetBool(string name, bool v) { m_Params[StringToHash(name)] = v; }
		public void SetBool(int id, bool v) { m_Params[id] = v; }
		public bool GetBool(string name) { return Get<bool>(StringToHash(name)); }
		public bool GetBool(int id) { return Get<bool>(id); }
		public void SetFloat(string name, float v) { m_Params[StringToHash(name)] = v; }
		public void SetFloat(int id, float v) { m_Params[id] = v; }
		public void SetFloat(string name, float v, float dampTime, float deltaTime) { SetFloat(name, v); }
		public void SetFloat(int id, float v, float dampTime, float deltaTime) { SetFloat(id, v); }
		public float GetFloat(string name) { return Get<float>(StringToHash(name)); }
		public float GetFloat(int id) { return Get<float>(id); }
		public void SetInteger(string name, int v) { m_Params[StringToHash(name)] = v; }
		public void SetInteger(int id, int v) { m_Params[id] = v; }
		public int GetInteger(string name) { return Get<int>(StringToHash(name)); }
		public int GetInteger(int id) { return Get<int>(id); }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return m_States.TryGetValue(layerIndex, out var s) ? s : default(AnimatorStateInfo); }
		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return default(AnimatorStateInfo); }
		public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) { return default(AnimatorTransitionInfo); }
		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }
		public bool IsInTransition(int layerIndex) { return false; }
		public void Play(string stateName, int layer = -1, float normalizedTime = 0f) { Play(StringToHash(stateName), layer, normalizedTime); }
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f) { m_States[Math.Max(layer, 0)] = new AnimatorStateInfo { m_Hash = stateNameHash, m_Time = Math.Max(normalizedTime, 0f) }; }
		public void CrossFade(string stateName, float transitionDuration, int layer = -1, float normalizedTime = 0f) { Play(stateName, layer, normalizedTime); }
		public void CrossFade(int stateNameHash, float transitionDuration, int layer = -1, float normalizedTime = 0f) { Play(stateNameHash, layer, normalizedTime); }
		public void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer = -1, float fixedTime = 0f) { Play(stateName, layer); }
		public bool HasState(int layerIndex, int stateId) { return true; }
		public float GetLayerWeight(int layerIndex) { return layerIndex == 0 ? 1f : 0f; }
		public void SetLayerWeight(int layerIndex, float weight) { }
		public int GetLayerIndex(string layerName) { return 0; }
		public string GetLayerName(int layerIndex) { return "Base Layer"; }
		public void Rebind() { m_Params.Clear(); m_States.Clear(); }
		public void Update(float deltaTime) { }
		public T GetBehaviour<T>() where T : StateMachineBehaviour
		{
			var b = m_Behaviours.OfType<T>().FirstOrDefault();
			if (b == null && !typeof(T).IsAbstract) m_Behaviours.Add(b = ScriptableObject.CreateInstance<T>());
			return b;
		}
		public T[] GetBehaviours<T>() where T : StateMachineBehaviour { return m_Behaviours.OfType<T>().ToArray(); }
	}

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
	public enum AnimationBlendMode { Blend, Additive }

	public sealed class AnimationEvent
	{
		public string functionName { get; set; } = "";
		public string stringParameter { get; set; } = "";
		public float floatParameter { get; set; }
		public int intParameter { get; set; }
		public Object objectReferenceParameter { get; set; }
		public float time { get; set; }
		public AnimatorStateInfo animatorStateInfo { get; set; }
	}

	public sealed class AnimationClip : Object
	{
		readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();
		public AnimationClip() { name = ""; }
		public float length { get; set; } = 1f;
		public float frameRate { get; set; } = 60f;
		public WrapMode wrapMode { get; set; }
		public bool legacy { get; set; }
		public bool empty { get { return m_Events.Count == 0; } }
		public AnimationEvent[] events { get { return m_Events.ToArray(); } set { m_Events.Clear(); m_Events.AddRange(value); } }
		public void AddEvent(AnimationEvent e) { m_Events.Add(e); }
		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve) { length = Math.Max(length, curve.length > 0 ? curve[curve.length - 1].time : 0f); }
		public void ClearCurves() { }
		public void SampleAnimation(GameObject go, float time) { }
	}

	public sealed class AnimationState
	{
		internal Animation m_Owner;
		public AnimationClip clip { get; internal set; }
		public string name { get; set; }
		public bool enabled { get; set; }
		public float weight { get; set; } = 1f;
		public float speed { get; set; } = 1f;
		public float time { get; set; }
		public float normalizedTime { get { return length > 0 ? time / length : 0f; } set { time = value * length; } }
		public float length { get { return clip != null ? clip.length : 0f; } }
		public WrapMode wrapMode { get; set; }
		public int layer { get; set; }
		public AnimationBlendMode blendMode { get; set; }
		public void AddMixingTransform(Transform mix, bool recursive = true) { }
	}

	// Holds its clips and which ones play; nothing moves, so a clip that does not loop is over at once.
	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> m_States = new List<AnimationState>();
		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public bool animatePhysics { get; set; }
		public WrapMode wrapMode { get; set; }
		public AnimatorCullingMode cullingType { get; set; }
		public Bounds localBounds { get; set; }
		public bool isPlaying { get { return m_States.Any(s => IsPlaying(s.name)); } }
		public AnimationState this[string name] { get { return m_States.FirstOrDefault(s => s.name == name); } }
		public int GetClipCount() { return m_States.Count; }
		public AnimationClip GetClip(string name) { return this[name]?.clip; }
		public void AddClip(AnimationClip c, string newName) { RemoveClip(newName); m_States.Add(new AnimationState { m_Owner = this, clip = c, name = newName, wrapMode = c != null ? c.wrapMode : WrapMode.Default }); }
		public void AddClip(AnimationClip c, string newName, int firstFrame, int lastFrame, bool addLoopFrame = false) { AddClip(c, newName); }
		public void RemoveClip(string name) { m_States.RemoveAll(s => s.name == name); }
		public void RemoveClip(AnimationClip c) { m_States.RemoveAll(s => s.clip == c); }
		public bool Play() { return clip != null ? Play(clip.name) : m_States.Count > 0 && Play(m_States[0].name); }
		public bool Play(PlayMode mode) { return Play(); }
		public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
		{
			var s = this[animation];
			if (s == null && clip != null && clip.name == animation) { AddClip(clip, animation); s = this[animation]; }
			if (s == null) return false;
			foreach (var o in m_States) o.enabled = false;
			s.enabled = true; s.time = 0f;
			return true;
		}
		public void CrossFade(string animation, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer) { Play(animation, mode); }
		public AnimationState PlayQueued(string animation, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer) { Play(animation, mode); return this[animation]; }
		public AnimationState CrossFadeQueued(string animation, float fadeLength = 0.3f, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer) { return PlayQueued(animation, queue, mode); }
		public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f) { var s = this[animation]; if (s != null) { s.enabled = true; s.weight = targetWeight; } }
		public bool IsPlaying(string name) { var s = this[name]; return s != null && s.enabled && (s.wrapMode == WrapMode.Loop || s.wrapMode == WrapMode.PingPong); }
		public void Stop() { foreach (var s in m_States) { s.enabled = false; s.time = 0f; } }
		public void Stop(string name) { var s = this[name]; if (s != null) { s.enabled = false; s.time = 0f; } }
		public void Rewind() { foreach (var s in m_States) s.time = 0f; }
		public void Rewind(string name) { var s = this[name]; if (s != null) s.time = 0f; }
		public void Sample() { }
		public IEnumerator GetEnumerator() { return m_States.ToArray().GetEnumerator(); }
	}

	[Serializable]
	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;
		public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0f; }
		public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
	}

	// A curve through its keys (cubic Hermite between keys, clamped outside them).
	[Serializable]
	public class AnimationCurve
	{
		public Keyframe[] keys = new Keyframe[0];
		public WrapMode preWrapMode { get; set; }
		public WrapMode postWrapMode { get; set; }
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; Array.Sort(this.keys, (a, b) => a.time.CompareTo(b.time)); }
		public AnimationCurve() { }
		public int length { get { return keys.Length; } }
		public Keyframe this[int index] { get { return keys[index]; } }
		public static AnimationCurve Linear(float t0, float v0, float t1, float v1) { float s = t1 != t0 ? (v1 - v0) / (t1 - t0) : 0f; return new AnimationCurve(new Keyframe(t0, v0, 0, s), new Keyframe(t1, v1, s, 0)); }
		public static AnimationCurve EaseInOut(float t0, float v0, float t1, float v1) { return new AnimationCurve(new Keyframe(t0, v0), new Keyframe(t1, v1)); }
		public static AnimationCurve Constant(float t0, float t1, float v) { return new AnimationCurve(new Keyframe(t0, v), new Keyframe(t1, v)); }
		public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }
		public int AddKey(Keyframe key)
		{
			var l = keys.ToList(); int i = l.FindIndex(k => k.time > key.time); if (i < 0) i = l.Count;
			l.Insert(i, key); keys = l.ToArray(); return i;
		}
		public int MoveKey(int index, Keyframe key) { RemoveKey(index); return AddKey(key); }
		public void RemoveKey(int index) { var l = keys.ToList(); l.RemoveAt(index); keys = l.ToArray(); }
		public void SmoothTangents(int index, float weight) { }
		public float Evaluate(float t)
		{
			if (keys.Length == 0) return 0f;
			if (t <= keys[0].time) return keys[0].value;
			var last = keys[keys.Length - 1];
			if (t >= last.time)
			{
				if (postWrapMode == WrapMode.Loop && last.time > keys[0].time) return Evaluate(keys[0].time + Mathf.Repeat(t - keys[0].time, last.time - keys[0].time));
				return last.value;
			}
			int i = 1; while (keys[i].time < t) i++;
			Keyframe a = keys[i - 1], b = keys[i];
			float dt = b.time - a.time, s = (t - a.time) / dt, s2 = s * s, s3 = s2 * s;
			return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * dt * a.outTangent + (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * dt * b.inTangent;
		}
	}
}
