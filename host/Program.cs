using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: does the engine's part. It registers the four scenes, loads the splash, then takes the player's
/// commands, one a line, and runs the frames they need.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Application.persistentDataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "save");
		Scenes.Register();
		Engine.LoadScene("Splash");
		Player player = new Player();
		string line;
		while (!Engine.quitting && (line = Console.ReadLine()) != null)
		{
			player.Run(line);
		}
	}
}
