// The engine's stand-in: Animator, AnimationCurve, AnimationEvent: the animator holds its parameters and animates nothing;
// its blank controller runs each animation's empty course over a short time.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// The controller is art that is not here: its one blank state stands for whichever state the code names
	// (IsName answers yes to every name); its hashes, tag and times are 0.
	public struct AnimatorStateInfo
	{
		internal bool m_Blank;
		public int fullPathHash { get { return 0; } }
		public int shortNameHash { get { return 0; } }
		public int tagHash { get { return 0; } }
		public float normalizedTime { get { return 0f; } }
		public float length { get { return 0f; } }
		public bool loop { get { return false; } }
		public bool IsName(string name) { return m_Blank && !string.IsNullOrEmpty(name); }
		public bool IsTag(string tag) { return false; }
	}
	public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }
	public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }
	public class AnimatorControllerParameter { public string name { get; set; } public int nameHash { get { return Animator.StringToHash(name); } } }

	public abstract class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMachineExit(Animator animator, int stateMachinePathHash) { }
	}

	// Holds its parameters; its controller is blank: one layer, one blank state, no clip and no transition. Each
	// animation it starts (its default state when it is first enabled, and each trigger set) runs its empty course
	// through the animator steps (each frame's, after Update) in which its time moves (speed not 0, and time not stopped
	// unless it runs on unscaled time); a state without a clip lasts a while, so the course ends once its time has moved
	// BlankCourseLength: its behaviours are told OnStateEnter, then OnStateExit, of the blank state, and the triggers set
	// until then are used up. A blank clip holds no events, so no animation event is sent.
	public class Animator : Behaviour
	{
		const float BlankCourseLength = 0.5f;
		static readonly List<Animator> s_Live = new List<Animator>();
		// The animators that have entered their default state. A blank state answers to every name, so entering it again
		// when shown again would replay the callbacks that the last trigger's run fired (a bottom-bar button's action).
		static readonly HashSet<Animator> s_Entered = new HashSet<Animator>(ReferenceEqualityComparer.Instance);
		readonly HashSet<int> m_Triggers = new HashSet<int>();
		readonly Dictionary<int, object> m_Params = new Dictionary<int, object>();
		readonly Dictionary<int, string> m_Names = new Dictionary<int, string>();
		readonly List<StateMachineBehaviour> m_Behaviours = new List<StateMachineBehaviour>();
		float m_LayerWeight = 1f;
		// How long the course under way has run; below 0: none is.
		float m_Course = -1f;
		public static int StringToHash(string name)
		{
			unchecked { uint h = 2166136261; foreach (char c in name ?? "") h = (h ^ c) * 16777619; return (int)h; }
		}
		public float speed { get; set; } = 1f;
		public bool applyRootMotion { get; set; }
		public bool isInitialized { get { return true; } }
		public int layerCount { get { return 1; } }
		public AnimatorCullingMode cullingMode { get; set; }
		public AnimatorUpdateMode updateMode { get; set; }
		public AnimatorControllerParameter[] parameters { get { return m_Names.Values.Select(n => new AnimatorControllerParameter { name = n }).ToArray(); } }
		int Id(string name) { int id = StringToHash(name); m_Names[id] = name; return id; }
		T Get<T>(int id) { return m_Params.TryGetValue(id, out var v) && v is T t ? t : default(T); }
		public void SetTrigger(string name) { SetTrigger(Id(name)); }
		public void SetTrigger(int id) { m_Params[id] = true; m_Triggers.Add(id); }
		public void ResetTrigger(string name) { ResetTrigger(Id(name)); }
		public void ResetTrigger(int id) { m_Params[id] = false; m_Triggers.Remove(id); }
		public void SetBool(string name, bool v) { m_Params[Id(name)] = v; }
		public void SetBool(int id, bool v) { m_Params[id] = v; }
		public bool GetBool(string name) { return Get<bool>(StringToHash(name)); }
		public bool GetBool(int id) { return Get<bool>(id); }
		public void SetFloat(string name, float v) { m_Params[Id(name)] = v; }
		public void SetFloat(int id, float v) { m_Params[id] = v; }
		public void SetFloat(string name, float v, float dampTime, float deltaTime) { SetFloat(name, v); }
		public void SetFloat(int id, float v, float dampTime, float deltaTime) { SetFloat(id, v); }
		public float GetFloat(string name) { return Get<float>(StringToHash(name)); }
		public float GetFloat(int id) { return Get<float>(id); }
		public void SetInteger(string name, int v) { m_Params[Id(name)] = v; }
		public void SetInteger(int id, int v) { m_Params[id] = v; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { m_Blank = layerIndex == 0 }; }
		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return default(AnimatorStateInfo); }
		public bool IsInTransition(int layerIndex) { return false; }
		public float GetLayerWeight(int layerIndex) { return layerIndex == 0 ? m_LayerWeight : 0f; }
		public void SetLayerWeight(int layerIndex, float weight) { if (layerIndex == 0) m_LayerWeight = weight; }
		public string GetLayerName(int layerIndex) { return layerIndex == 0 ? "Base Layer" : ""; }
		public T GetBehaviour<T>() where T : StateMachineBehaviour
		{
			var b = m_Behaviours.OfType<T>().FirstOrDefault();
			if (b == null && !typeof(T).IsAbstract) m_Behaviours.Add(b = ScriptableObject.CreateInstance<T>());
			return b;
		}

		internal override void Init(GameObject go) { base.Init(go); s_Live.Add(this); }
		// The frame loop's animator step: each animator whose time moves runs the animation it has started, if any.
		internal static void Step()
		{
			foreach (var a in s_Live.ToArray())
			{
				if (a.m_Destroyed) { s_Live.Remove(a); s_Entered.Remove(a); continue; }
				if (!a.isActiveAndEnabled) continue;
				// A blank animator (on a placeholder) lacks its update mode, which is art data; it runs on unscaled time, as the
				// menus' animations do while their states pause the game's time.
				float step = (a.updateMode == AnimatorUpdateMode.UnscaledTime || a.gameObject.m_Placeholder ? Time.unscaledDeltaTime : Time.deltaTime) * a.speed;
				if (step == 0f) continue;
				if (a.m_Course < 0f && !s_Entered.Add(a) && a.m_Triggers.Count == 0) continue;
				if ((a.m_Course = Math.Max(a.m_Course, 0f) + step) < BlankCourseLength) continue;
				a.m_Course = -1f;
				foreach (int id in a.m_Triggers) a.m_Params[id] = false;
				a.m_Triggers.Clear();
				var state = new AnimatorStateInfo { m_Blank = true };
				foreach (var b in a.m_Behaviours.ToArray()) Tell(() => b.OnStateEnter(a, state, 0));
				foreach (var b in a.m_Behaviours.ToArray()) Tell(() => b.OnStateExit(a, state, 0));
			}
		}
		static void Tell(Action call)
		{
			try { call(); }
			catch (Exception e) { Debug.LogException(e); }
		}
	}

	public sealed class AnimationEvent
	{
		public string stringParameter { get; set; } = "";
		public float floatParameter { get; set; }
		public int intParameter { get; set; }
	}

	[Serializable]
	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;
		public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0f; }
		public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
	}

	// A curve through its keys (cubic Hermite between keys, held flat outside them).
	[Serializable]
	public class AnimationCurve
	{
		public Keyframe[] keys = new Keyframe[0];
		public AnimationCurve() { }
		public AnimationCurve(params Keyframe[] keys) { this.keys = (Keyframe[])(keys ?? new Keyframe[0]).Clone(); Array.Sort(this.keys, (a, b) => a.time.CompareTo(b.time)); }
		public float Evaluate(float t)
		{
			if (keys.Length == 0) return 0f;
			if (t <= keys[0].time) return keys[0].value;
			if (t >= keys[keys.Length - 1].time) return keys[keys.Length - 1].value;
			int i = 1; while (keys[i].time < t) i++;
			Keyframe a = keys[i - 1], b = keys[i];
			float dt = b.time - a.time, s = (t - a.time) / dt, s2 = s * s, s3 = s2 * s;
			return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * dt * a.outTangent + (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * dt * b.inTangent;
		}
	}
}
