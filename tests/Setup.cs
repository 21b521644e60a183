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

	protected static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Engine.Frame(1 / 60f);
	}

	public void Dispose()
	{
		Engine.Reset();
		System.IO.File.Delete(PlayerPrefs.path);
	}
}
