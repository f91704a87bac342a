// Starts the game as the Unity player would: the first scene in the build, then frames until the
// main menu is up.
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Scenes.Register ();
		Application.LoadLevel (0);
		for (int frame = 0; frame < 500 && Object.FindObjectOfType (typeof (MainMenuListener)) == null; frame++)
			Player.Frame ();
		Player.Frames (5);
	}
}
