using UnityEngine;

public class Samuraispeed : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// The delay is the time needed to scroll 30 units; with y at -10 it is 3 s. The y value
		// must be negative for the delay to be positive.
		Invoke("EnemyAttack",-30/staticSpeed.scrollingSpeed.y);
	}
	
	// Update is called once per frame
	void Update () {
	}

	void EnemyAttack ()
	{
		// Triples the movement rate for the attack rush.
		GetComponent<treeTranslate>().speed=3;
	}
}
