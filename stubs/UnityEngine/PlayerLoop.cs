// Stand-in for the engine's player loop: frames, Start and Update, coroutines, messages and level loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class PlayerLoop
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public bool endOfFrame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static int frame;
		internal static int pendingLevel = -1;
		internal static bool quit;
		internal static Action<int> build;

		internal static void Reset()
		{
			foreach (GameObject o in objects.ToArray()) Object.Destroy(o);
			routines.Clear();
			frame = 0;
			pendingLevel = -1;
			quit = false;
		}

		internal static void Frame()
		{
			foreach (MonoBehaviour b in Live())
				if (!b.started) { b.started = true; Invoke(b, "Start", null); }
			foreach (MonoBehaviour b in Live())
				if (b.started) Invoke(b, "Update", null);
			Resume(false);
			Resume(true);
			frame++;
			Input.NextFrame();
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		internal static void Load(int level)
		{
			pendingLevel = -1;
			foreach (GameObject o in objects.ToArray())
				if (!o.keep) Object.Destroy(o);
			Application.loadedLevel = level;
			Console.WriteLine("level " + level);
			build(level);
		}

		internal static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy)
					foreach (Component c in o.components)
						if (c is MonoBehaviour && c.alive) live.Add((MonoBehaviour)c);
			return live;
		}

		internal static void Run(MonoBehaviour owner, IEnumerator steps)
		{
			Step(new Routine { owner = owner, steps = steps });
		}

		static void Resume(bool endOfFrame)
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.endOfFrame != endOfFrame || r.frame > frame) continue;
				routines.Remove(r);
				// A coroutine stops here only when its owner is destroyed, not when its object is
				// deactivated, unlike Unity.
				if (r.owner) Step(r);
			}
		}

		static void Step(Routine r)
		{
			try
			{
				if (!r.steps.MoveNext()) return;
			}
			catch (Exception e)
			{
				Report(e, r.owner, "coroutine");
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.endOfFrame = r.steps.Current is WaitForEndOfFrame;
			// Waits are counted in whole frames: WaitForSeconds(0.1) gives ceil(0.1 / (1/30) -
			// 0.001) = 3 frames, unlike Unity, which waits on its clock.
			r.frame = r.endOfFrame ? frame : frame + (wait == null ? 1 : Math.Max(1, (int)Math.Ceiling(wait.seconds / Time.deltaTime - 0.001)));
			routines.Add(r);
		}

		internal static bool Invoke(Component target, string name, object value)
		{
			MethodInfo method = null;
			for (Type t = target.GetType(); method == null && t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1) { method = m; break; }
			if (method == null) return false;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = parameters.Length == 0 ? null : new object[] { Convert(value, parameters[0].ParameterType) };
			try
			{
				IEnumerator routine = method.Invoke(target, args) as IEnumerator;
				if (routine != null) Run((MonoBehaviour)target, routine);
			}
			catch (Exception e)
			{
				Report(e.InnerException ?? e, target, name);
			}
			return true;
		}

		static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
		}

		static void Report(Exception e, Component target, string where)
		{
			Console.WriteLine("exception in " + target.GetType().Name + "." + where + ": " + e.GetType().Name + ": " + e.Message);
		}
	}
}
