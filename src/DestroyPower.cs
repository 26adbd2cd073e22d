using UnityEngine;

public class DestroyPower : MonoBehaviour {

	Transform thisTransform;
	// Use this for initialization
	void Start () {
		thisTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// Moves with the scroll and is removed once below y = -30.
		thisTransform.Translate (staticSpeed.scrollingSpeed * Time.deltaTime);

		if(gameObject.transform.position.y < -30.0){
			Destroy(gameObject);
		}
		
	}
}
