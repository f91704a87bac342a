// What every test shares: a fresh run of the player, a PlayerPrefs file of the tests' own, and
// the run's printed lines. Tests share the engine's static state, so they run one at a time.
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class HostTest : System.IDisposable
{
	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = System.Console.Out;

	[ModuleInitializer]
	internal static void UseOwnPlayerPrefs ()
	{
		string path = Path.Combine (Path.GetTempPath (), "game-tests-PlayerPrefs.json");
		File.Delete (path);
		System.Environment.SetEnvironmentVariable ("UNITY_PLAYERPREFS", path);
	}

	protected HostTest ()
	{
		System.Console.SetOut (output);
		Player.Restart ();
	}

	protected string Output {
		get { return output.ToString (); }
	}

	public void Dispose ()
	{
		System.Console.SetOut (console);
	}
}
