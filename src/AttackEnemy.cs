/*
 * Moves a projectile toward an assigned target and removes it after one second or once the target
 * is gone. On touching an "enemy"-tagged collider it asks the player object for effects and
 * destroys both itself and the enemy. When it is destroyed, it removes the `target` component from
 * whatever it was chasing.
 */
using UnityEngine;

public class AttackEnemy : MonoBehaviour {

	public Transform target;
	// Use this for initialization
	void Start () {


		Destroy (gameObject, 1f);
	}
	
	// Update is called once per frame
	void Update () {


		if (target == null) {
			Destroy (gameObject);
			return;
		} else {
				// Dividing by Time.timeScale cancels slow motion. At timeScale 0.5 the step is 300
				// × deltaTime instead of 150 × deltaTime.
				transform.position = Vector3.MoveTowards (transform.position, target.position, Time.deltaTime * 150f/Time.timeScale);
		}
	}

	void Attack(){



}



	void OnTriggerEnter(Collider c){

		if (c.tag.Contains ("enemy")) {

			// The scene object named "player" is looked up on each hit.
			player player = GameObject.Find ("player").GetComponent<player> ();
			if(gameObject.name.Contains("ProjectSP")){
				player.createEffectContact (1, transform.position);
			}else if(gameObject.name.Contains("Support-set")){
				player.createEffectContact (2, transform.position);
			}
			// Only "enemy1" gets a death effect and only "enemy2" a contact effect keyed by its
			// name; other "enemy" tags get neither.
			if (c.tag == "enemy1") {
				player.createEffectEnemyDie (c.name, c.transform.position);
			} else if(c.tag == "enemy2"){
				player.createEffectContact (c.name, c.transform.position);
			}

			Destroy (c.gameObject);
			Destroy (gameObject);
		
		}




	}

	void OnDestroy () {
		if (target != null) {
			Destroy (target.GetComponent<target> ());
		}
	}


}
