/*
 * Shows a full-screen texture whose alpha doubles every frame, then loads the configured level
 * after two seconds or on a mouse click.
 */
using UnityEngine;

public class logo : MonoBehaviour {
    public float speed;
	
    public int levelId = 1;
	// Use this for initialization
	void Start () {
	    guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        Invoke("loadLevel", 2);
	}
	
    void loadLevel()
    {
        Application.LoadLevel(levelId);
    }
	void Update () {
        guiTexture.color = new Color(1.0f, 1.0f, 1.0f, speed);
        // Growth is exponential: starting from 0.01, alpha passes 1 after seven frames.
        speed = speed + speed;
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            Application.LoadLevel(levelId);
        }
	}
}
