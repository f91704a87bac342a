// Stand-in for the Unity player's UnitySendMessage, through which native plugins answer: handed
// to the store plugin's stand-in when the assembly loads, it sends the message to the active
// object of that name.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	static class UnitySendMessage
	{
		delegate void Callback (string objectName, string methodName, string message);

		static readonly Callback callback = Send;

		[DllImport ("__Internal")]
		static extern void UnityRegisterSendMessage (Callback callback);

		[ModuleInitializer]
		internal static void Register ()
		{
			try {
				UnityRegisterSendMessage (callback);
			} catch (DllNotFoundException) {
			}
		}

		static void Send (string objectName, string methodName, string message)
		{
			foreach (GameObject go in Player.objects.ToArray ())
				if (go.name == objectName && go.activeInHierarchy) {
					go.SendMessage (methodName, message);
					return;
				}
		}
	}
}
