using UnityEngine;

public class DestroyProject : MonoBehaviour {

	public GameObject destroy;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The bounds are asymmetric: the right edge is at 18, the left at -20.
		if (gameObject.transform.position.x >= 18f || gameObject.transform.position.x <= -20f) {
			Destroy(gameObject);
		}
	}

}
