// Stand-in for the Unity engine (UnityEngine.dll), not Unity itself: a plain, headless model of
// its objects, components and hierarchy, with Unity's rules where the scripts rely on them (a
// destroyed object equals null, Destroy waits for the frame's end, messages reach private
// methods). Player.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Only a GameObject works here. A prefab is rebuilt through its build function, any other
		/// object comes back empty, and the copy is always active. Unity copies any Object as it
		/// stands.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			GameObject prefab = (GameObject)original;
			GameObject clone = prefab.build != null ? prefab.build () : new GameObject (prefab.name);
			clone.name = prefab.name + "(Clone)";
			clone.SetActive (true);
			return clone;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = (GameObject)Instantiate (original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy (Object obj)
		{
			Player.Destroy (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			Component component = target as Component;
			GameObject go = component != null ? component.gameObject : (GameObject)target;
			go.transform.root.gameObject.kept = true;
		}

		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject go in Player.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType (c)) return c;
			return null;
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = ReferenceEquals (a, null) || a.destroyed;
			bool bNull = ReferenceEquals (b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object obj)
		{
			return obj != null;
		}

		/// <summary>
		/// This gives the bare name; Unity adds the type in parentheses.
		/// </summary>
		public override string ToString ()
		{
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		// A prefab is built by the host's function and lives outside the scene.
		internal readonly Func<GameObject> build;
		readonly bool prefab;
		internal bool live, kept, dying;
		bool activeSelf = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject gameObject {
			get { return this; }
		}

		public GameObject (string name)
		{
			this.name = name;
			Attach (transform = new Transform ());
			Player.objects.Add (this);
			live = true;
		}

		internal GameObject (string name, Func<GameObject> build)
		{
			this.name = name;
			this.build = build;
			prefab = true;
			Attach (transform = new Transform ());
		}

		public bool activeInHierarchy {
			get { return activeSelf && !prefab && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			Player.Refresh (this);
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T) return (T)(object)c;
			return default (T);
		}

		public T[] GetComponentsInChildren<T> ()
		{
			List<T> found = new List<T> ();
			if (!activeInHierarchy) return found.ToArray ();
			foreach (Component c in components)
				if (c is T) found.Add ((T)(object)c);
			foreach (Transform child in transform.children)
				found.AddRange (child.gameObject.GetComponentsInChildren<T> ());
			return found.ToArray ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			Attach (component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (live && behaviour != null) Player.Wake (behaviour);
			return component;
		}

		void Attach (Component component)
		{
			component.gameObject = this;
			components.Add (component);
		}

		public void SendMessage (string methodName, object value = null)
		{
			Player.SendMessage (this, methodName, value);
		}

		/// <summary>
		/// An undefined tag gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			foreach (GameObject go in Player.objects)
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponentsInChildren<T> ()
		{
			return gameObject.GetComponentsInChildren<T> ();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform mParent;

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get; set; }

		/// <summary>
		/// Only the parents' positions add up here; Unity also applies their rotation and scale.
		/// </summary>
		public Vector3 position {
			get { return mParent == null ? localPosition : mParent.position + localPosition; }
			set { localPosition = mParent == null ? value : value - mParent.position; }
		}

		/// <summary>
		/// The local rotation stands in for the world one, with no parents composed as Unity does.
		/// </summary>
		public Quaternion rotation {
			get { return localRotation; }
			set { localRotation = value; }
		}

		/// <summary>
		/// Setting a parent keeps the local position here, so the world position moves. Unity's
		/// parent setter keeps the world position.
		/// </summary>
		public Transform parent {
			get { return mParent; }
			set {
				if (!ReferenceEquals (mParent, null)) mParent.children.Remove (this);
				mParent = value;
				if (!ReferenceEquals (value, null)) value.children.Add (this);
				Player.Refresh (gameObject);
			}
		}

		public Transform root {
			get { return mParent == null ? this : mParent.root; }
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return Player.StartCoroutine (this, routine);
		}

		public Coroutine StartCoroutine (string methodName)
		{
			return StartCoroutine ((IEnumerator)Player.Call (this, methodName));
		}

		public void Invoke (string methodName, float time)
		{
			Player.Invoke (this, methodName, time);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitingOn;
		internal long frame;
		internal double until;
		internal bool done;
	}
}
