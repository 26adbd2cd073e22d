/*
 * Fires a bullet along a line through the player's position at spawn time and lets it bounce
 * between x = −20 and x = 20. A "Sumon-Bullet" instead splits once at a wall into a clone. Every
 * bullet dies after five seconds or when player.health reaches zero.
 */
using UnityEngine;

public class AttackPlayer : MonoBehaviour {

	Vector3 position;
	Vector3 rotation;
	float speed = 2f;
	public bool conter = true;

	// Use this for initialization
	void Start () {
		position = player.positionPlayer;
		// Extends the aim 100 times past the player so the bullet keeps flying after passing it.
		// With the player at (0,0) and the bullet at (0,10), the aim becomes (0,−1000).
		position = position + 100*(position - transform.position);
		Destroy (gameObject, 5f);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Speed follows the negated vertical scrolling speed times 2.
		transform.position = Vector3.MoveTowards (transform.position, position, -staticSpeed.scrollingSpeed.y * Time.deltaTime*speed);
		if (gameObject.name.Contains ("Sumon-Bullet") && conter == true) {
			if (transform.position.x > 20f) {
				if (transform.position.y > -40f) {
					
					// The aim x becomes 20 − x, so an aim of 120 turns into −100.
					position.x = 20f - position.x;

					// The clone runs its own Start and re-aims at the player from the wall, while
					// this bullet keeps the mirrored aim. Clearing conter on both limits each
					// Sumon-Bullet to one split.
					GameObject Sumon = Instantiate (gameObject, transform.position, Quaternion.identity) as GameObject;
					Sumon.GetComponent<AttackPlayer> ().conter = false;
					Destroy (Sumon, 5f);
					conter = false;
				}
			}
			if (transform.position.x < -20f) {
				if (transform.position.y > -40f) {
					position.x = -20f - position.x;
					GameObject Sumon = Instantiate (gameObject, transform.position, Quaternion.identity) as GameObject;
					Sumon.GetComponent<AttackPlayer> ().conter = false;
					Destroy (Sumon, 5f);
					conter = false;
				}
			}
		
		} else {
			
			if (transform.position.x > 20f) {
				// Reflects the aim about the wall line x = 20, so an aim of 50 becomes −10.
				position.x = 20f - (position.x - 20f);
			}
			if (transform.position.x < -20f) {
				position.x = -20f - (position.x+20f);
			}
		}
		if (player.health <= 0) {
			Destroy (gameObject);
		}
}
}
