/*
 * Moves an enemy down at 1.5 times the scroll speed and destroys it at y -50 or below. Once the
 * scroll has covered 30 units, a "beeEnemy" turns 30 degrees toward the player's side.
 */
using UnityEngine;

public class GoblinAction : MonoBehaviour {
	private Vector3 target;
	Transform myTransform;
	float speed;
	// Use this for initialization
	void Start () {
		speed = -staticSpeed.scrollingSpeed.y*1.5f;
		// Scroll y is negative, so a value of -20, for example, gives a 1.5 s delay.
		Invoke("attackPlayer", - 30 / staticSpeed.scrollingSpeed.y);
		myTransform = transform;
		target = new Vector3(-1, -50);
	}
	
	// Update is called once per frame
	void Update () {
		
		myTransform.position = Vector3.MoveTowards(myTransform.position, target, speed *Time.deltaTime);
		if(transform.position.y <= -50)
		{
			Destroy(this.gameObject);
		}
	}
	void attackPlayer()
	{
		if(name.Contains("beeEnemy")){
			if(player.positionPlayer.x > 0)
			{
				target = new Vector3(20, -60);
				myTransform.Rotate(0,0,30);
			}
			else
			{
				target = new Vector3(-20, -60);
				myTransform.Rotate(0,0,-30);
			}
		}

	}
}
