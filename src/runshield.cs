using UnityEngine;

public class runshield : MonoBehaviour {

	// Use this for initialization
	
	GameObject playerpos;
	
	void Start () {
		// Looks up the object named "player" once; the follow in Update depends on it being found.
		playerpos = GameObject.Find("player"); 
	}
	
	// Update is called once per frame
	void Update () {
		// Chases the player at up to 100 units per second.
		gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, playerpos.transform.position, Time.deltaTime * 100);
	}
}
