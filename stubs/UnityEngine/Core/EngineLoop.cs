// The engine's stand-in: the frame loop (one RunFrame call = one frame), Time, coroutines and yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace UnityEngine
{
	// The start calls EngineLoop.RunFrame(deltaTime) once per frame: it advances Time, runs the player's input line, Start for new
	// behaviours, delayed Destroys, FixedUpdate, Update, coroutines, the animators, LateUpdate, OnGUI, end-of-frame
	// coroutines, then the Destroys asked during the frame.
	public static class EngineLoop
	{
		internal static bool InFrame;
		internal static readonly List<Object> s_PendingDestroy = new List<Object>();
		static readonly List<(float at, Action act)> s_Timers = new List<(float, Action)>();

		public static void RunFrame(float deltaTime)
		{
			InFrame = true;
			try
			{
				Time.Advance(deltaTime);
				InputLines.Step();
				var live = MonoBehaviour.s_Live.ToArray();
				foreach (var b in live)
					if (!b.m_Started && !b.m_Dead && b.isActiveAndEnabled)
					{
						b.m_Started = true;
						if (Messages.Call(b, "Start") is IEnumerator e) b.StartCoroutine(e);
					}
				RunTimers();
				Call(live, "FixedUpdate");
				Call(live, "Update");
				foreach (var b in live) if (!b.m_Dead) foreach (var c in b.m_Coroutines.ToArray()) if (!c.m_EndOfFrame) c.Step(false);
				Animator.Step();
				Call(live, "LateUpdate");
				RunGUI(live);
				foreach (var b in live) if (!b.m_Dead) foreach (var c in b.m_Coroutines.ToArray()) if (c.m_EndOfFrame) c.Step(true);
			}
			finally
			{
				InFrame = false;
				var pending = s_PendingDestroy.ToArray();
				s_PendingDestroy.Clear();
				foreach (var o in pending) Object.DestroyImmediate(o);
				Input.EndFrame();
			}
		}
		static void Call(MonoBehaviour[] live, string method)
		{
			foreach (var b in live)
				if (b.m_Started && !b.m_Dead && b.isActiveAndEnabled && Messages.Has(b.GetType(), method)) Messages.Call(b, method);
		}
		// OnGUI runs for each posted event (mouse, keys), then for the frame's repaint, each after a layout pass.
		static readonly Queue<Event> s_Events = new Queue<Event>();
		public static void PostEvent(Event e) { s_Events.Enqueue(e); }
		static void RunGUI(MonoBehaviour[] live)
		{
			if (!live.Any(b => Messages.Has(b.GetType(), "OnGUI"))) { s_Events.Clear(); return; }
			var mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			var events = s_Events.ToList();
			s_Events.Clear();
			events.Add(new Event { type = EventType.Repaint, mousePosition = mouse });
			foreach (var e in events)
			{
				Event.current = new Event { type = EventType.Layout, mousePosition = e.mousePosition, modifiers = e.modifiers };
				Call(live, "OnGUI");
				Event.current = e;
				if (e.type == EventType.Repaint) GUI.s_Drawing = new List<GUI.Drawn>();
				Call(live, "OnGUI");
			}
			GUI.s_Drawn = GUI.s_Drawing;
			GUI.s_Drawing = null;
		}
		internal static void Broadcast(string method)
		{
			foreach (var b in MonoBehaviour.s_Live.ToArray()) if (!b.m_Dead) Messages.Call(b, method);
		}
		static void RunTimers()
		{
			foreach (var t in s_Timers.Where(t => t.at <= Time.time).ToArray()) { s_Timers.Remove(t); t.act(); }
		}
		internal static void After(float seconds, Action act) { s_Timers.Add((Time.time + seconds, act)); }
	}

	public static class Time
	{
		static readonly Stopwatch s_Clock = Stopwatch.StartNew();
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; private set; }
		public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }
		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			deltaTime = Math.Min(dt, 1f / 3f) * timeScale;
			time += deltaTime;
		}
	}

	public class YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}
	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;
		public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
		public override bool keepWaiting { get { return !m_Predicate(); } }
	}
	// What is loaded here is there at once: an operation is done as soon as it is made.
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get { return true; } }
	}

	// A running coroutine: a stack of nested IEnumerators and what the top one waits for.
	public sealed class Coroutine : YieldInstruction
	{
		readonly MonoBehaviour m_Owner;
		internal readonly IEnumerator m_Root;
		readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal string m_Name;
		internal bool m_Done, m_EndOfFrame;
		int m_StepFrame = -1;
		float m_WaitUntil = -1f;
		Coroutine m_WaitFor;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { m_Owner = owner; m_Root = routine; m_Stack.Push(routine); }
		internal void Stop() { m_Done = true; m_Owner.m_Coroutines.Remove(this); }

		internal void Step(bool endOfFrame)
		{
			if (m_Done || !endOfFrame && m_StepFrame == Time.frameCount) return;
			m_StepFrame = Time.frameCount;
			if (m_WaitUntil >= 0f) { if (Time.time < m_WaitUntil) return; m_WaitUntil = -1f; }
			if (m_WaitFor != null) { if (!m_WaitFor.m_Done) return; m_WaitFor = null; }
			if (m_EndOfFrame && !endOfFrame) return;
			m_EndOfFrame = false;
			while (!m_Done)
			{
				var top = m_Stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); Stop(); return; }
				if (m_Done) return;
				if (!more)
				{
					m_Stack.Pop();
					if (m_Stack.Count == 0) { Stop(); return; }
					continue;
				}
				var cur = top.Current;
				if (cur is IEnumerator nested) { m_Stack.Push(nested); continue; }
				if (cur is WaitForSeconds w) m_WaitUntil = Time.time + w.m_Seconds;
				else if (cur is Coroutine c) { if (c.m_Done) continue; m_WaitFor = c; }
				else if (cur is AsyncOperation) continue;
				else if (cur is WaitForEndOfFrame) m_EndOfFrame = true;
				return;
			}
		}
	}
}
