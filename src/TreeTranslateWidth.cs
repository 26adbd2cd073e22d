/*
 * Moves the object sideways each frame, using the scroll speed with its x and y swapped. It
 * destroys the object once it leaves a ±50 band on y: above 50 for Dwarf-named objects and below
 * -50 for all others.
 */
using UnityEngine;

public class TreeTranslateWidth : MonoBehaviour {
	private Transform thisTransform;
	public float speed = 1;
	Vector3 speedTranslate;
	void Start(){
		thisTransform=transform;
		// Swapping x and y means the vertical scroll rate drives motion along local x.
		speedTranslate=new Vector3(staticSpeed.scrollingSpeed.y,staticSpeed.scrollingSpeed.x,staticSpeed.scrollingSpeed.z);
	}
	void Update () 
	{
		thisTransform.Translate(speedTranslate*Time.deltaTime*speed);
		if(gameObject.name.Contains("Dwarf")){
			if(transform.position.y>50)
			{
				Destroy(gameObject);
			}
		}
		else if(transform.position.y<-50)
		{
			Destroy(gameObject);
		}
	}
}
