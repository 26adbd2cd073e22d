/*
 * Pulses the object's scale: each axis targets scale plus sin(count), times transisitionState,
 * approached at up to 10 units per second.
 */
using UnityEngine;
 
public class loopScale : MonoBehaviour {
	public float speed;
	public float count;
	public Vector3 scale;

	Transform thisTransform;
	public float transisitionState = 1F;

	// Use this for initialization
	void Start () {
		thisTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		count += speed * Time.deltaTime;
		float c = Mathf.Sin(count);
		// A scale of (2,2,2) with a sine of 0.5 gives (2.5,2.5,2.5); a transisitionState of 0
		// shrinks the object toward zero.
		Vector3 a = (scale + new Vector3(c, c, c)) * transisitionState;
		thisTransform.localScale = Vector3.MoveTowards(thisTransform.localScale, a, Time.deltaTime*10);
	}
}
