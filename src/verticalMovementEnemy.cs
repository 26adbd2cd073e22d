using UnityEngine;

/// <summary>
/// Walks side to side between x = -8 and 8 and faces the way it walks.
/// </summary>
public class verticalMovementEnemy : MonoBehaviour {
	private Vector3 originalPosition;
	private Transform myTransform;
	public float moveMentSpeed;
	private float changedTime=0;
	// Use this for initialization
	void Start () {
		myTransform=transform;
		originalPosition=myTransform.position;
		// The integer Random.Range excludes its maximum, so the start x is a whole number from -6
		// to 5.
		myTransform.position=new Vector3(Random.Range(-6,6),originalPosition.y,originalPosition.z);
		myTransform.localScale=new Vector3(-0.2578824f,-3.943118f,0);
	}
	
	// Update is called once per frame
	void Update () {
		// Walk speed grows with player health.
		myTransform.Translate(moveMentSpeed*Time.deltaTime*player.health,0,0);

		// Edges are checked only every 0.3 s; past an edge the enemy always turns back inside ±8.
		if(Time.timeSinceLevelLoad - changedTime>0.3f){
			changedTime=Time.timeSinceLevelLoad;
			if(myTransform.position.x>8){
				moveMentSpeed=-Mathf.Abs(moveMentSpeed);
				// The sign of the x scale flips the sprite to face the new direction.
				myTransform.localScale=new Vector3(-0.2578824f,-3.943118f,0);
			}
			else if(myTransform.position.x<-8){
				moveMentSpeed=Mathf.Abs(moveMentSpeed);
				myTransform.localScale=new Vector3(0.2578824f,-3.943118f,0);
			}
		}
		if(transform.position.y<-30){
			Destroy(gameObject);
		}
	}
}
