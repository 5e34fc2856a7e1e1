// Stand-in for the Unity engine's player loop (UnityEngine): the host's side of the engine. It keeps
// the scene's objects and runs one frame at a time in Unity's order: Start once for each new
// MonoBehaviour, FixedUpdate, physics, Update, due coroutines, OnGUI. Messages are found by name on
// every MonoBehaviour, public or not; one that returns IEnumerator runs as a coroutine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame lasts this fixed time and runs FixedUpdate exactly once, unlike Unity, whose
		/// frame time varies and which may run FixedUpdate several times or not at all in a frame.
		/// </summary>
		public const float FrameTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly HashSet<(Component, Component)> touching = new HashSet<(Component, Component)>();
		static int frame;

		/// <summary>The level that the game asked to load, for the host to build.</summary>
		public static string LevelToLoad;
		public static bool QuitCalled;

		static double now { get { return frame * (double)FrameTime; } }

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.Where(o => o.live).ToList(); }
		}

		/// <summary>Ends every object of the scene, as loading another level does.</summary>
		public static void Reset()
		{
			foreach (GameObject gameObject in objects)
				gameObject.destroyed = true;
			objects.Clear();
			coroutines.Clear();
			touching.Clear();
			Input.keysDown.Clear();
			LevelToLoad = null;
			QuitCalled = false;
		}

		public static void PressKey(string name)
		{
			Input.keysDown.Add(name);
		}

		public static void Step()
		{
			foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			Broadcast("FixedUpdate");
			Physics();
			Broadcast("Update");
			foreach (Coroutine coroutine in coroutines.ToList())
			{
				if (!coroutine.owner.alive)
					coroutines.Remove(coroutine);
				else if (now >= coroutine.resumeAt - 1e-6)
				{
					coroutines.Remove(coroutine);
					Advance(coroutine);
				}
			}
			Broadcast("OnGUI");
			frame++;
			Input.keysDown.Clear();
		}

		internal static IEnumerable<T> Live<T>() where T : Component
		{
			return objects.Where(o => o.live).SelectMany(o => o.components.OfType<T>()).Where(c => !c.removed).ToList();
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
				if (behaviour.started)
					Call(behaviour, message);
		}

		/// <summary>Runs a coroutine up to its next yield and sets when it goes on.</summary>
		internal static void Advance(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
				return;
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeAt = now + (wait == null ? FrameTime : wait.seconds);
			coroutines.Add(coroutine);
		}

		/// <summary>
		/// An object with no method of that name takes the message silently, unlike Unity's
		/// SendMessage, which by default logs an error when nothing receives it.
		/// </summary>
		internal static void Send(GameObject gameObject, string message, params object[] args)
		{
			foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
				Call(behaviour, message, args);
		}

		static void Call(MonoBehaviour behaviour, string message, params object[] args)
		{
			if (!behaviour.alive)
				return;
			MethodInfo method = null;
			for (Type type = behaviour.GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
				method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
			if (method == null)
				return;
			ParameterInfo[] parameters = method.GetParameters();
			for (int i = 0; i < args.Length; i++)
				if (args[i] is string && parameters[i].ParameterType != typeof(string))
					args[i] = Convert.ChangeType(args[i], parameters[i].ParameterType, CultureInfo.InvariantCulture);
			object result;
			try
			{
				result = method.Invoke(behaviour, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			IEnumerator routine = result as IEnumerator;
			if (routine != null)
				behaviour.StartCoroutine(routine);
		}

		internal static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				gameObject.destroyed = true;
				foreach (Transform child in gameObject.transform.Children.ToList())
					Destroy(child.gameObject);
			}
			else
			{
				Component component = (Component)obj;
				component.removed = true;
				component.gameObject.components.Remove(component);
			}
		}

		static void Physics()
		{
			foreach (Rigidbody2D body in Live<Rigidbody2D>())
			{
				body.velocity = body.velocity + (Physics2D.gravity * body.gravityScale + body.force) * FrameTime;
				body.force = Vector2.zero;
				body.transform.position = body.transform.position + (Vector3)(body.velocity * FrameTime);
			}
			touching.RemoveWhere(pair => !pair.Item1.alive || !pair.Item2.alive);
			Triggers(Live<Collider2D>().ToList<Component>(), "OnTriggerEnter2D", "OnTriggerExit2D");
			Triggers(Live<Collider>().ToList<Component>(), "OnTriggerEnter", "OnTriggerExit");
		}

		/// <summary>When two boxes start or stop overlapping, both objects hear of the other collider.</summary>
		static void Triggers(List<Component> boxes, string enter, string exit)
		{
			// Any two overlapping boxes send these messages, unlike Unity, which needs one of them
			// marked as a trigger and a rigidbody on at least one side.
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					Component a = boxes[i], b = boxes[j];
					if (!a.alive || !b.alive)
						continue;
					bool overlap = Overlap(a, b);
					string message = null;
					if (overlap && touching.Add((a, b)))
						message = enter;
					else if (!overlap && touching.Remove((a, b)))
						message = exit;
					if (message == null)
						continue;
					Send(a.gameObject, message, b);
					if (b.alive)
						Send(b.gameObject, message, a);
				}
		}

		static bool Overlap(Component a, Component b)
		{
			Vector3 d = a.transform.position - b.transform.position;
			Vector3 ha = HalfSize(a), hb = HalfSize(b);
			return Math.Abs(d.x) < ha.x + hb.x && Math.Abs(d.y) < ha.y + hb.y && Math.Abs(d.z) < ha.z + hb.z;
		}

		internal static Vector3 HalfSize(Component box)
		{
			Collider2D flat = box as Collider2D;
			Vector3 size = flat != null ? new Vector3(flat.size.x, flat.size.y, float.PositiveInfinity) : ((Collider)box).size;
			Vector3 scale = box.transform.lossyScale;
			return new Vector3(Math.Abs(size.x * scale.x) / 2, Math.Abs(size.y * scale.y) / 2, Math.Abs(size.z * scale.z) / 2);
		}
	}
}
