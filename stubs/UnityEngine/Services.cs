// Stand-in for the Unity engine's services (UnityEngine): the console is screen and speakers, so
// Debug.Log and GUI.TextArea print; level loads and quitting are printed and left for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		// A line drawn in the editor's scene view; there is no scene view here.
		public static void DrawRay(Vector3 start, Vector3 direction, Color color)
		{
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Console.WriteLine("[level] load " + name);
			Engine.LevelToLoad = name;
		}

		public static void Quit()
		{
			Console.WriteLine("[quit]");
			Engine.QuitCalled = true;
		}
	}

	public static class Input
	{
		internal static readonly HashSet<string> keysDown = new HashSet<string>();

		// True in the frame in which the host presses the key.
		public static bool GetKeyDown(string name)
		{
			return keysDown.Contains(name);
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.FrameTime; } }
	}

	public static class Screen
	{
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public static class GUI
	{
		public static string TextArea(Rect position, string text)
		{
			Console.WriteLine(text);
			return text;
		}
	}
}
