/*
 * Passes an address straight to Application.OpenURL; it is static, so no instance is needed.
 */
using UnityEngine;

public class IOS_SocialPluginManagerScript : MonoBehaviour {
	
	public static void OpenAppstoreUrlForId(string url)
	{
		Application.OpenURL(url);
	}
}
