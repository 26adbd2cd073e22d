/*
 * Holds analytics settings as static strings; the screen size and device identifier are read once,
 * when the class is first initialised.
 */
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {

	public static string propertyID = "UA-XXXXXXXX-X";
	public static string bundleID = "vn.vietnam.dev.game.abcdefghijk";
	public static string appName = "Game Name";
	public static string appVersion = "1.0";
	public static string screenRes = Screen.width + "x" + Screen.height;
	public static string clientID = SystemInfo.deviceUniqueIdentifier;
}
