// What every test shares: a fresh run of the player, a PlayerPrefs file of the tests' own, and
// the run's printed lines. Tests share the engine's static state, so they run one at a time.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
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

	// The prefabs instantiated from these paths, in order.
	protected readonly List<string> spawned = new List<string> ();

	protected void Spawns (params string[] paths)
	{
		foreach (string path in paths) {
			string spawning = path;
			Player.Prefab (spawning, () => {
				spawned.Add (spawning);
				return Scenes.Inactive (spawning);
			});
		}
	}

	protected static GameObject Node (GameObject parent, string name)
	{
		GameObject go = new GameObject (name);
		go.transform.parent = parent.transform;
		return go;
	}

	protected static T Child<T> (GameObject parent, string name) where T : Component, new ()
	{
		return Node (parent, name).AddComponent<T> ();
	}

	protected static GameObject Find (GameObject parent, string name)
	{
		foreach (Transform child in parent.GetComponentsInChildren<Transform> ())
			if (child.name == name) return child.gameObject;
		return null;
	}

	// An object built as its prefab wires it, still inactive: each public widget or GameObject
	// field gets a child named after it.
	protected static T Wired<T> (string name) where T : MonoBehaviour, new ()
	{
		T component = Scenes.Inactive (name).AddComponent<T> ();
		foreach (FieldInfo field in typeof (T).GetFields ())
			if (field.FieldType == typeof (GameObject))
				field.SetValue (component, Node (component.gameObject, field.Name));
			else if (field.FieldType.Namespace == null && typeof (MonoBehaviour).IsAssignableFrom (field.FieldType))
				field.SetValue (component, typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (field.FieldType)
					.Invoke (Node (component.gameObject, field.Name), null));
		return component;
	}

	// The start's object tagged UI, with AdManager and every ad UI manager.
	protected static GameObject AdsManager ()
	{
		Scenes.Register ();
		return (GameObject)Object.Instantiate (Resources.Load ("AdsManager/adsManager"));
	}

	protected static void AlertDialog ()
	{
		Player.Prefab ("SubMenus/AlertDialog", () => Wired<AlertDialogManager> ("AlertDialog").gameObject);
	}

	protected static AlertDialogManager Dialog ()
	{
		return (AlertDialogManager)Object.FindObjectOfType (typeof (AlertDialogManager));
	}

	protected static BackgroundMusicController Music ()
	{
		GameObject go = Scenes.Inactive ("BackgroundMusic");
		go.AddComponent<AudioSource> ();
		BackgroundMusicController music = go.AddComponent<BackgroundMusicController> ();
		go.SetActive (true);
		return music;
	}

	public void Dispose ()
	{
		System.Console.SetOut (console);
	}
}
