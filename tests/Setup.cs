using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from an empty world with its own PlayerPrefs file.</summary>
public abstract class EngineTest : System.IDisposable
{
	protected EngineTest()
	{
		Engine.Reset();
		PlayerPrefs.path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "prefs-" + System.Guid.NewGuid() + ".json");
		PlayerPrefs.DeleteAll();
	}

	protected static void Frames(int n) => Host.Frames(n);

	/// <summary>Starts the game as the example does, in the given scene, and runs frames until it settles.</summary>
	protected static void StartGame(string scene = "Loading", int frames = 300)
	{
		Host.Start(scene);
		Frames(frames);
	}

	/// <summary>Runs the example's typed commands, one per line.</summary>
	protected static void Run(params string[] lines)
	{
		foreach (var line in lines) Host.Run(line);
	}

	protected static T Get<T>(string name) => Engine.Find(name).GetComponent<T>();

	public void Dispose()
	{
		var thrown = Engine.exceptions.ToArray();
		Engine.Reset();
		System.IO.File.Delete(PlayerPrefs.path);
		Assert.Empty(thrown);
	}
}
