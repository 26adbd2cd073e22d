/*
 * Button handlers that play the button sound and raise one of three static flags for other code to
 * read; nothing here clears them.
 */
using UnityEngine;

public class saveme_btn : MonoBehaviour {
	public static bool savemepressed;
	public static bool savemefreepressed;
	public static bool isskipsaveme;
	

	public void savemepress(){
		SoundController.createSoundButton();
		savemepressed = true;
	}
	public void savemefreepress(){
		SoundController.createSoundButton();
		savemefreepressed = true;
	}
	public void skipsaveme(){
		SoundController.createSoundButton();
		isskipsaveme = true;
	}
}
