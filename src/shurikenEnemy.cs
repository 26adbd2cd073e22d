/*
 * Sends a thrown projectile toward a point chosen at spawn, spinning it each frame while it is
 * tagged "enemy".
 */
using UnityEngine;

public class shurikenEnemy : MonoBehaviour {
	public GameObject Shuriken;
	public Vector3 target;
	public Transform myTransform;
	private float speed;
	private int inverse=1;
	public static int exlosionnum=0;
	// Use this for initialization
	void Start () {
		myTransform=transform;
		attackPlayer();
		// The speed is 1.2 times the negated vertical scroll speed. It is set after attackPlayer,
		// but it is only used in Update.
		speed=staticSpeed.scrollingSpeed.y*-1.2f;
	}
	
	// Update is called once per frame
	void Update () {

		// Retagging the object stops both the movement and the spin.
		if(gameObject.tag == "enemy"){
			myTransform.position=Vector3.MoveTowards(myTransform.position,target,speed*Time.deltaTime);
			myTransform.Rotate(0,0,10*inverse);
		}
	}
	public GameObject[] objects;
	void OnDestroy(){
	}
	void attackPlayer(){
		// Spawns right of x 9 aim left and the rest aim right; inverse flips the spin to match.
		// Ninja clones aim at a fixed point, (-30, -40) or (30, -40). Other projectiles aim 15
		// units sideways and 20 down from where they spawned.
		if(transform.position.x>9){
			inverse=1;
			if(gameObject.name == "ninjaShuriken(Clone)"){
				Debug.Log("ninja!");
				target=new Vector3(-30,-40,0);
			}
			else{
				target=new Vector3(myTransform.position.x-15,myTransform.position.y-20,myTransform.position.z);
				Debug.Log("red-goleft!");
			}
		}
		else{
			inverse=-1;
			if(gameObject.name == "ninjaShuriken(Clone)"){
				target=new Vector3(30,-40,0);
			}
			else{
				target=new Vector3(myTransform.position.x+15,myTransform.position.y-20,myTransform.position.z);
				Debug.Log("red-goright!");
			}
		}
	}
	void OnTriggerEnter(Collider a){
	}
}
