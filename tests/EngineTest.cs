using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh engine stand-in and an empty data folder, and reads what the stand-ins print.
public abstract class EngineTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	/// <summary>
	/// One temporary folder per test, deleted in Dispose, so saves never leak between tests.
	/// </summary>
	private readonly string dataPath = Directory.CreateTempSubdirectory().FullName;

	protected EngineTest()
	{
		Engine.Reset();
		Application.persistentDataPath = dataPath;
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Engine.Reset();
		Directory.Delete(dataPath, true);
	}

	protected static Scene Start()
	{
		var scene = new Scene();
		scene.Run();
		return scene;
	}

	// Closes the game as a phone would, once the profile's background save has been written, and starts it again.
	protected Scene Restart()
	{
		Thread.Sleep(100);
		Engine.RunFrame();
		Engine.Reset();
		// Set again after Reset, so the restarted game reads the same saved files.
		Application.persistentDataPath = dataPath;
		return Start();
	}

	protected static void Play(Scene scene, params string[] taps)
	{
		foreach (string tap in taps)
		{
			// The message names the tap that found no enabled button.
			Assert.True(scene.Tap(tap), "no button " + tap);
			scene.Run();
		}
	}

	protected static string[] Drawn()
	{
		return new SqliteDatabase("hangman").ExecuteQuery("SELECT phrase FROM phrases WHERE used_date!=0").Rows.Select(row => (string)row["phrase"]).ToArray();
	}
}
