using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh: a new data folder, the engine and the scripts' static state as at a new
/// start, the host's scenes, and the log caught.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly Player player = new Player();

	protected readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	private readonly StringWriter log = new StringWriter();

	private readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Engine.Reset();
		Application.persistentDataPath = this.folder;
		ButtonManager.redBrojLika = 0;
		ButtonManager.komadOdece = 0;
		ButtonManager.isMakeUp = 0;
		ButtonManager.buttonsDole = 0;
		ShopItemsScript.tabel = new int[14, 6];
		Splash.NextLevel = string.Empty;
		AD_tools2.reklamaUToku = false;
		AD_tools2.videoSpreman = false;
		Scenes.Register();
		Console.SetOut(this.log);
	}

	public void Dispose()
	{
		Console.SetOut(this.console);
		if (Directory.Exists(this.folder))
		{
			Directory.Delete(this.folder, true);
		}
	}

	protected string Log
	{
		get { return this.log.ToString(); }
	}

	protected void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			this.player.Run(command);
		}
	}

	protected static GameObject Obj(string path)
	{
		return Player.Lookup(path);
	}

	protected static T Part<T>(string path) where T : class
	{
		return Obj(path).GetComponent<T>();
	}

	protected static bool Active(string path)
	{
		return Obj(path).activeInHierarchy;
	}

	protected static string SpriteOf(string path)
	{
		Sprite sprite = Part<SpriteRenderer>(path).sprite;
		return sprite == null ? null : sprite.name;
	}

	/// <summary>
	/// The home screen after its intro slide.
	/// </summary>
	protected void Home()
	{
		Engine.LoadScene("ScenaMain");
		this.Run("wait 1.6");
	}

	/// <summary>
	/// The play scene with the character that the home screen chose, after its intro scroll.
	/// </summary>
	protected void Play(int character)
	{
		ButtonManager.redBrojLika = character;
		Engine.LoadScene("ScenaPlay");
		this.Run("wait 1.5");
	}

	/// <summary>
	/// A new run of the app on the same data folder.
	/// </summary>
	protected void Restart()
	{
		Engine.Reset();
		Application.persistentDataPath = this.folder;
	}
}
