/*
 * Places the object at x = -16 or 16 depending on the player's static side flag. It redoes that
 * placement one second after a press made while the player animation plays, and again shortly
 * after the spine jump flag is seen.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class petcontroller2 : MonoBehaviour
{
    float delay;
    bool isjumpleft;
	// Use this for initialization
	void Start ()
	{
		if(player.isLeft){
			transform.position = new Vector3(-16f,transform.position.y,transform.position.z);
		}else{
			transform.position = new Vector3(16f,transform.position.y,transform.position.z);
		}
	}
    void calljump()
    {
        if (player.isLeft)
        {
            transform.position = new Vector3(-16f, transform.position.y, transform.position.z);
        }else{
			transform.position = new Vector3(16f, transform.position.y, transform.position.z);
		}
    }
	// Update is called once per frame
	void Update ()
    {

        if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Mouse0))
        {
            if (player.myAnimation.isPlaying)
            {
                Invoke("calljump", 1);
            }
            
        }
            
    	if(spineboy.playerjump==true){
    		Debug.Log("call jump pet2");
			// Restarted on every frame the static flag is true, and this class never clears the
			// flag.
			delay = 0.1f;
    	}
		if(delay>0){
			delay-=Time.deltaTime;
            Debug.Log("isdelay>0");
			// Fires once as the countdown crosses zero; resetting delay to 0 stops further ticks.
			// The two-argument Vector3 also sets z to 0.
			if(delay<0){
                Debug.Log("isdelay<0");
				if(player.isLeft){
					transform.position = new Vector3(-16f,transform.position.y);
                    delay = 0;
					
					
				}else{
					transform.position = new Vector3(16f,transform.position.y);
					delay = 0;
					
					
				}
			}
    	}
	}
    void getPosition()
    {
        
        
    }
}
