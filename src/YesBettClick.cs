/*
 * Records yes or no button presses in static flags after playing the button sound.
 */
using UnityEngine;

public class YesBettClick : MonoBehaviour {
    /// <summary>
    /// Nothing in this class sets these flags back to false; a press stays recorded until some
    /// other code clears it.
    /// </summary>
    public static bool noBettClickCheck;
    public static bool yesBettClickCheck = false;
    public GoogleAnalyticsV3 googleAnalytics;
    public GameObject[] listbtn;
	// Use this for initialization
    void Start()
    {
	
	}
	
	// Update is called once per frame
    void Update()
    {
	
	}
    public void Clickyes()
    {
        SoundController.createSoundButton();
        yesBettClickCheck = true;
    }
    public void Clickno()
    {
        SoundController.createSoundButton();
        noBettClickCheck = true;
    }
}
