// A stand-in for the Unity engine (part: the player loop). EngineLoop is not Unity API: it is the host's driver,
// doing what the engine does each frame (Start, Update, coroutines, LateUpdate, OnGUI, time) for the scene built
// in code. Written from the game's calls and the hosts' needs; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> running = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal static string pendingClick;

		// Labels of the buttons the last OnGUI pass drew, in draw order.
		public static List<string> Buttons { get; } = new List<string>();
		// Every Debug.Log* line and every sound played so far.
		public static List<string> Lines { get; } = new List<string>();

		public static void Log(string line)
		{
			lock (Lines)
				Lines.Add(line);
			Console.WriteLine(line);
		}

		// In the next frame's OnGUI the first button with this label returns true, once.
		public static void Click(string label) => pendingClick = label;

		public static void Frame()
		{
			Time.frameCount++;
			List<MonoBehaviour> all = Behaviours();
			foreach (MonoBehaviour b in all)
				if (b.live && !b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			Each(all, "Update");
			foreach (Coroutine c in running.ToArray())
				if (!c.done && Ready(c))
					Step(c);
			Each(all, "LateUpdate");
			// As in Unity, a click is an OnGUI pass of its own, followed by the pass that draws (recorded in Buttons).
			if (pendingClick != null)
				GuiPass();
			pendingClick = null;
			GuiPass();
			Time.Advance();
		}

		static void GuiPass()
		{
			Buttons.Clear();
			foreach (MonoBehaviour b in Behaviours())
				if (b.live && b.started)
					Send(b, "OnGUI");
		}

		// Runs frames until no coroutine is alive (at least one frame, at most maxFrames). While a WWW is
		// pending, frames wait for it in real time.
		public static int RunUntilIdle(int maxFrames = 3000)
		{
			int frames = 0;
			do
			{
				WaitForPendingWww();
				Frame();
				frames++;
			} while (running.Count > 0 && frames < maxFrames);
			return frames;
		}

		public static void Reset()
		{
			objects.Clear();
			running.Clear();
			lock (Lines)
				Lines.Clear();
			Buttons.Clear();
			pendingClick = null;
			Time.Reset();
			Screen.SetResolution(1024, 768, false);
			PlayerPrefs.Unload();
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
					if (c is MonoBehaviour mb)
						list.Add(mb);
			return list;
		}

		static void Each(List<MonoBehaviour> all, string message)
		{
			foreach (MonoBehaviour b in all)
				if (b.live && b.started)
					Send(b, message);
		}

		// Calls the parameterless instance method of that name (any access, most derived first), as the engine
		// does; an exception is logged and the frame goes on. An IEnumerator result runs as a coroutine.
		internal static void Send(MonoBehaviour target, string message)
		{
			Type type = target.GetType();
			MethodInfo method;
			if (!messages.TryGetValue((type, message), out method))
			{
				for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
						| BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[(type, message)] = method;
			}
			if (method == null)
				return;
			try
			{
				object result = method.Invoke(target, null);
				if (result is IEnumerator routine)
					Start(target, routine);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException ?? e);
			}
		}

		static void LogException(Exception e) => Debug.LogError(e.GetType().FullName + ": " + e.Message);

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			running.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			object yielded;
			try
			{
				if (!c.routine.MoveNext())
				{
					End(c);
					return;
				}
				yielded = c.routine.Current;
			}
			catch (Exception e)
			{
				End(c);
				LogException(e);
				return;
			}
			c.waitFrame = Time.frameCount;
			c.resumeAt = yielded is WaitForSeconds w ? Time.timeD + w.seconds : 0;
			c.wait = yielded is IEnumerator nested && !c.done ? Start(c.owner, nested) : yielded;
		}

		static void End(Coroutine c)
		{
			c.done = true;
			running.Remove(c);
		}

		// A coroutine resumes no earlier than the next frame, and once what it yielded is over.
		static bool Ready(Coroutine c)
		{
			if (Time.frameCount <= c.waitFrame)
				return false;
			if (c.wait is WaitForSeconds)
				return Time.timeD >= c.resumeAt;
			if (c.wait is WWW www)
				return www.isDone;
			if (c.wait is Coroutine other)
				return other.done;
			return true;
		}

		// If every live coroutine waits (maybe through nested ones) on an unfinished WWW, block until one is done;
		// if only some do, give the requests a moment so frame time does not outrun them.
		static void WaitForPendingWww()
		{
			List<Task> pending = new List<Task>();
			bool allBlocked = running.Count > 0;
			foreach (Coroutine c in running)
			{
				object w = c.wait;
				while (w is Coroutine inner && !inner.done)
					w = inner.wait;
				if (w is WWW www && !www.isDone)
					pending.Add(www.task);
				else
					allBlocked = false;
			}
			if (pending.Count > 0)
				Task.WaitAny(pending.ToArray(), allBlocked ? 30000 : 2);
		}
	}
}
