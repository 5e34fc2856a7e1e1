using System;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// dotnet run --project example [-- SCENE] &lt; input: builds SCENE (default "mainmenu") and plays
	/// one frame per input line; at the end of input prints each live object's name and position.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			Scenes.Load(args.Length > 0 ? args[0] : "mainmenu");
			string line;
			while ((line = Console.ReadLine()) != null)
				if (!Scenes.Play(line))
					return 0;
			foreach (GameObject gameObject in Engine.Objects)
				Console.WriteLine(gameObject.name + " " + gameObject.transform.position);
			return 0;
		}
	}
}
