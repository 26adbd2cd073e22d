/*
 * Follows its parent: parked at (-40, -20) when the parent is left of -18 or above y = -10, offset
 * 8 left and 2 down below x = -14, and otherwise placed at x = -40 minus the parent's x, so -10
 * gives -30.
 */
using UnityEngine;

public class rope : MonoBehaviour {
	Transform pet;
	// Use this for initialization
	void Start () {
		pet = transform.parent;
	}
	
	// Update is called once per frame
	void Update () {
		if(pet.position.x<(-18) || pet.position.y>-10f){
			transform.position = new Vector3(-40f, -20f);

		}else if(pet.position.x < (-14)){
			transform.position = new Vector3( pet.position.x - 8f ,pet.position.y - 2f, pet.position.z - 1f);	
		}else{
			transform.position = new Vector3( -40f - pet.position.x ,pet.position.y - 2f, pet.position.z - 1f);	
		}

		
	}
}
