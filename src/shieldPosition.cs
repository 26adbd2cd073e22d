/*
 * Keeps a shield on its target each frame, grows or shrinks it toward a size set by a shared
 * static state, and spins it once it is large.
 */
using UnityEngine;

public class shieldPosition : MonoBehaviour {

	// The target marker.
	public Transform target;

	Transform thisTransform;
	private Vector2 velocity;
	public float speed;
	public float count;
	public float smoothTime = 0.3F;
	public float rotateSpeed = -60f;
	public Vector3 targetPosition;
	public static int transisitionState=0;

	void Start(){
		thisTransform = transform;
	}
	
	void Update(){
		targetPosition = target.position;
		if(thisTransform.localScale.x>3){
			if(targetPosition.x>5){
				// Targets right of x 5 spin the opposite way. The rotation is per frame, so the
				// spin rate depends on the frame rate.
				thisTransform.Rotate(0,0,-rotateSpeed);
			}
			else{
				thisTransform.Rotate(0,0,rotateSpeed);
			}
		}
		thisTransform.position = targetPosition;
		count+=speed*Time.deltaTime;
		// transisitionState 0 shrinks the shield to zero and 1 grows it to (11, 11, 7.1), changing
		// by up to 100 units per second.
		Vector3 scalePlus=new Vector3(11,11,7.1f)*transisitionState;
		thisTransform.localScale=Vector3.MoveTowards(thisTransform.localScale, scalePlus, Time.deltaTime*100);
		if(transform.position.y<-30){
			// Because position follows the target, this destroys the shield once its target falls
			// below y -30.
			Destroy(gameObject);
		}
	}

}
