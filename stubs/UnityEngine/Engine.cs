// Stand-in for the Unity engine (UnityEngine.dll), not Unity itself: its static services, value
// types and assets, as plain as the scripts allow. There is no screen, browser or sound device:
// what would be shown or played is printed instead.
using System;

namespace UnityEngine
{
	public enum RuntimePlatform { Android, IPhonePlayer }

	public static class Application
	{
		// The player here stands for an Android device.
		public static RuntimePlatform platform {
			get { return RuntimePlatform.Android; }
		}

		public static int loadedLevel {
			get { return Player.level; }
		}

		public static string loadedLevelName {
			get { return Player.levelName; }
		}

		// Loads take place at the end of the frame.
		public static void LoadLevel (string name)
		{
			Player.LoadLevel (-1, name);
		}

		public static void LoadLevel (int index)
		{
			Player.LoadLevel (index, null);
		}

		/// <summary>
		/// Returns nothing and loads at the end of the frame like LoadLevel, unlike Unity's
		/// version, which returns an AsyncOperation for a background load.
		/// </summary>
		public static void LoadLevelAsync (string levelName)
		{
			LoadLevel (levelName);
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("[Application] OpenURL " + url);
		}
	}

	public static class Resources
	{
		public static Object Load (string path)
		{
			return Load<Object> (path);
		}

		// What the host registered under the path, else a blank placeholder named after it.
		public static T Load<T> (string path) where T : Object
		{
			Object asset;
			if (Player.assets.TryGetValue (path, out asset) && asset is T) return (T)asset;
			// A path with nothing registered yields a placeholder here, unlike Unity, which gives
			// null.
			string name = path.Substring (path.LastIndexOf ('/') + 1);
			if (typeof (T).IsAssignableFrom (typeof (GameObject))) return (T)(Object)new GameObject (name, null);
			T blank = (T)Activator.CreateInstance (typeof (T));
			blank.name = name;
			return blank;
		}
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max)
		{
			return max <= min ? min : random.Next (min, max);
		}

		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogWarning (object message)
		{
			Console.WriteLine ("Warning: " + message);
		}
	}

	public static class Screen
	{
		public static int width {
			// Fixed here, unlike Unity, which gives the real screen's width.
			get { return 1280; }
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; }

		public static bool Button (Rect position, string text)
		{
			// Ignores position and reports a press when the text equals Player.pressed, unlike
			// Unity, which answers to a click inside the rectangle.
			return text == Player.pressed;
		}
	}

	public static class GUILayout
	{
		public static bool Button (string text)
		{
			return text == Player.pressed;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public static readonly Vector3 zero = new Vector3 (0, 0, 0);
		public static readonly Vector3 one = new Vector3 (1, 1, 1);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static readonly Quaternion identity = new Quaternion { w = 1 };
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Matrix4x4
	{
		Vector3 scale;

		public static Matrix4x4 Scale (Vector3 vector)
		{
			return new Matrix4x4 { scale = vector };
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class TextAsset : Object
	{
		public string text { get; private set; }

		public TextAsset () : this (string.Empty)
		{
		}

		public TextAsset (string text)
		{
			this.text = text;
		}
	}

	public class Renderer : Component
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Console.WriteLine ("[AudioSource] " + gameObject.name + " plays " + clip);
		}

		public void Stop ()
		{
			isPlaying = false;
			Console.WriteLine ("[AudioSource] " + gameObject.name + " stops");
		}

		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine ("[AudioSource] " + gameObject.name + " plays once " + clip);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class HideInInspector : Attribute
	{
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}
}

namespace UnityEngine.UI
{
}
