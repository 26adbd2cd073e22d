/*
 * Each static method looks up the current Android activity through UnityPlayer and calls a method
 * on it by name, passing its arguments along. This only works in an Android player whose activity
 * defines those methods.
 */
using UnityEngine;

public class VunglePlugin : MonoBehaviour {
	
	public static void VungleInit(string ID,GameObject gameobjectname){
		AndroidJavaClass UnityPlayer = new    AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		// Only the GameObject's name is sent to Java; the object itself is not.
		currentActivity.Call("ADInit", ID, gameobjectname.name);
	}
	
	public static void VungleShow(){
		AndroidJavaClass UnityPlayer = new    AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		// Returns as soon as the call is forwarded; nothing comes back to C# here.
		currentActivity.Call("ADShow");
	}
	
	public static void VungleShowIncentivized(bool ShowCloseButton, string Username){
		AndroidJavaClass UnityPlayer = new    AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		// The close-button flag and the user name are forwarded in that order; the activity method
		// must accept a bool and a string.
		currentActivity.Call("ADIncentivized", ShowCloseButton , Username);
	}
	
	public static void Toast(string Message){
		AndroidJavaClass UnityPlayer = new    AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("DoToast", Message );
	}
	
	public static void SetSoundEnabled(bool TrueOrFalse){
		AndroidJavaClass UnityPlayer = new    AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("SetSound", TrueOrFalse);
	}
	
	public static bool isAdAvailable(){
		AndroidJavaClass UnityPlayer = new    AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		// CallStatic on an object invokes a static method of the activity's class rather than an
		// instance method.
		return currentActivity.CallStatic<bool>("isAdAvailable");
	}
}
