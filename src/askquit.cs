/*
 * Pause-menu quit prompt: yes quits the application, and no re-enables the pause canvas and hides
 * the prompt.
 */
using UnityEngine;

public class askquit : MonoBehaviour {
	public GameObject pause_obj;
	public void ClickExitYes() {
		SoundController.createSoundButton();
		Application.Quit();
    }
    public void ClickNo() {
		SoundController.createSoundButton();
		pause_obj.GetComponent<Canvas>().enabled=true;
        // Deactivates the grandparent, which assumes the button is nested two levels under the
        // prompt root.
        this.gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive(false);
    }
}
