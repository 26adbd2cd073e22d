using UnityEngine;

public class backGroundTranslate : MonoBehaviour {

	// Use this for initialization
	private Transform thisTransform;
	public float speed;
	void Start () {
		thisTransform=transform;
		// Moves in fixed 0.1-second steps rather than per frame, so speed is per step.
		InvokeRepeating("Updates",0.0f,0.1f);
	}
	void OnBecameInvisible() {
     	Destroy(gameObject);
   	}
	// Update is called once per frame
	void Updates () {
		// Step size scales with player.health; at 3 it equals speed.
		thisTransform.Translate(0.0f,speed*player.health/3f,0.0f);
	}
}
