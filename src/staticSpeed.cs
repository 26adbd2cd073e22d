using UnityEngine;

/// <summary>
/// Holds the shared scroll speed and fits the camera to tall screens.
/// </summary>
public class staticSpeed : MonoBehaviour {
	public int hero;
	public static Vector3 scrollingSpeed;
	public static float currentY=0;
	public static int startsession=0;
	public GoogleAnalyticsV3 googleAnalytics ;
	// Use this for initialization
	void Start () {
		// The static flag starts the analytics session only once per app run, even when the scene
		// reloads.
		if(startsession==0){
			startsession=1;
			googleAnalytics.StartSession() ;
		}

		float targetaspect = (float)Screen.width / Screen.height;
		
		// figure out how much to scale each axis
		
		Camera thiscamera = GetComponent<Camera>();
		// Screens narrower than 0.61 width per height get a larger view. A 9:16 screen (0.5625)
		// gets 28.4, while 10:16 (0.625) keeps the scene's size.
		if (targetaspect < 0.61)
		{
			Debug.Log("resize");
			thiscamera.orthographicSize = 26.7f;
			if(targetaspect<0.57){
				thiscamera.orthographicSize = 28.4f;
			}
			
			thiscamera.transform.position=new Vector3(0,1,thiscamera.transform.position.z);

		
		}

		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
