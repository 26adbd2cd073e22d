/*
 * Moves the object by the shared scroll speed each frame and destroys it below y -50.
 */
using UnityEngine;

public class treeTranslate : MonoBehaviour {
	private Transform thistransform;
	public float speed=1;
	void Start(){}
	void Update () 
	{
		transform.Translate(staticSpeed.scrollingSpeed*Time.deltaTime*speed);
		// Objects whose names contain "pet" or "Die" are spared and stay alive below that line.
		if(transform.position.y<-50 && !gameObject.name.Contains("pet") && !gameObject.name.Contains("Die"))
		{
			Destroy(gameObject);
		}


	}
}
