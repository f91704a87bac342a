// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject), not Android: a plain
// device that answers the calls that ask for its installed packages. No package is installed
// unless the host installs one (Player.Install).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		readonly object value;

		internal AndroidJavaObject (object value)
		{
			this.value = value;
		}

		public T Call<T> (string methodName, params object[] args)
		{
			switch (methodName) {
			case "getPackageManager":
				return (T)(object)new AndroidJavaObject ("PackageManager");
			case "getInstalledPackages":
				List<AndroidJavaObject> installed = new List<AndroidJavaObject> ();
				foreach (string package in Player.packages) installed.Add (new AndroidJavaObject (package));
				return (T)(object)new AndroidJavaObject (installed);
			case "size":
				return (T)(object)((List<AndroidJavaObject>)value).Count;
			case "get":
				return (T)(object)((List<AndroidJavaObject>)value) [(int)args [0]];
			}
			throw new NotSupportedException (methodName);
		}

		public T Get<T> (string fieldName)
		{
			if (fieldName != "packageName") throw new NotSupportedException (fieldName);
			return (T)value;
		}

		public void Dispose ()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}

		public T GetStatic<T> (string fieldName)
		{
			if (fieldName != "currentActivity") throw new NotSupportedException (fieldName);
			return (T)(object)new AndroidJavaObject ("Activity");
		}
	}
}
