/*
 * Restores a button sprite's color to white after it has been greyed out.
 */
using UnityEngine;

public class returneff : MonoBehaviour {
	private SpriteRenderer myspriterender;
	private float countdown=0;
	private bool blockme=false;
	// Use this for initialization
	void Start () {
		myspriterender = GetComponent<SpriteRenderer>();
		// The "cacuoc" button stays greyed and unclickable while the saved "keysu" count is below
		// 10. blockme keeps Update from restoring its color.
		if(gameObject.name == "cacuoc" && PlayerPrefs.GetInt("keysu")<10){
			blockme=true;
			myspriterender.color = new Color(0.5f,0.5f,0.5f); 
			gameObject.transform.collider.enabled=false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(myspriterender.color==new Color(0.5f,0.5f,0.5f) && !blockme){
			// This runs every frame the sprite is grey, so several restore calls can be queued.
			// Each one fires 0.3 s after it was scheduled.
			Invoke("callreturncolor",0.3f);
		}

		// For "setting" and "pause" the countdown restarts whenever it reaches 0. The color is
		// therefore forced back to white about every half second.
		if(gameObject.name == "setting" || gameObject.name == "pause"){
			//push btn
			if(countdown==0){
				countdown=0.5f;
			}

		}
		if(countdown>0){
			// Unscaled time keeps the countdown running while the game is paused with timeScale at
			// 0.
			countdown-=Time.unscaledDeltaTime;
		}
		if(countdown<0){
			myspriterender.color = new Color(1,1,1);
			countdown=0;
		}}
	
	void callreturncolor(){
		myspriterender.color = new Color(1,1,1); 
	}
}
