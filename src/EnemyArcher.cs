/*
 * Spawns an archer at a random x from −7 to 12 at y = 30 with start effects and sound. It plays
 * its attack animation, then fires one projectile. After two seconds it triggers the start effects
 * again and is destroyed.
 */
using UnityEngine;

public class EnemyArcher : MonoBehaviour {

	public GameObject projectile;

	player main;
	Vector3 position;
	// Use this for initialization
	void Start () {
		
		transform.position = new Vector3 (Random.Range (-7, 13), 30);
		main = GameObject.Find("player").GetComponent<player>();
		main.createEffectStart (gameObject.name, transform.position);
		main.createSoundStart (gameObject.name);
		// Both delays divide by the vertical scrolling speed, floored at 20. At speed 40 the
		// animation starts after 0.25 s and the shot after 0.35 s; at 20 or less, after 0.5 s and
		// 0.7 s.
		Invoke ("Animation",10/(staticSpeed.scrollingSpeed.y>20? staticSpeed.scrollingSpeed.y : 20));
		Invoke ("Attack",14/(staticSpeed.scrollingSpeed.y>20? staticSpeed.scrollingSpeed.y : 20));
		Invoke ("Destroy",2);
		Destroy (gameObject,2);
	}
	
	// Update is called once per frame
	void Update () {
		
	}




	void Animation(){
		main.createSoundAttack (gameObject.name);
		GetComponent<Spine.Unity.SkeletonAnimation> ().loop = false;
		GetComponent<Spine.Unity.SkeletonAnimation> ().AnimationName = "Attack-Archer";
	}
	void Attack(){
		// The projectile appears 2 units left of and 2 units below the archer.
		position = new Vector3 (transform.position.x - 2, transform.position.y-2);
		Instantiate (projectile, position, projectile.transform.rotation);

	}
	void Destroy(){
		main.createEffectStart (gameObject.name, transform.position);
		main.createSoundStart (gameObject.name);
	}
}
