/*
 * Drives a Spine hero between a looping crawl, a jump chosen by the saved character index, and a
 * fall once health runs out. A mouse release during the player animation starts the jump at a
 * speed picked by the object's name, and a timer then returns the hero to the crawl. The skeleton
 * is published through a static field that the latest Start overwrites.
 */
using System;
using UnityEngine;
using Spine;
using Random = UnityEngine.Random;

public class playercontrol : MonoBehaviour
{
    public static SkeletonAnimation skeletonAnimation;
    SkeletonData skeletonData;
    public float nomalJumptimescale = 10f;
    public float redJumptimescale = 5f;
    public float blackJumptimescale = 10f;
    public float blueJumptimescale = 3f;
    public float noelJumptimescale = 3f;
    public float spaceanimetion = 0.5f;
    float timespace;
    int char_index;
    string status_jump;
    
	  
    public void Start()
    {
        
		skeletonAnimation = GetComponent<SkeletonAnimation>();
		skeletonAnimation.state.SetAnimation(0, "crawl_all", true);
		char_index = PlayerPrefs.GetInt ("CHAR_INDEX");

		// Only indexes 0 to 4 are mapped; any other value leaves status_jump null.
		if(char_index==0){
			status_jump = "basic_jump";
		}else if(char_index==1){
			status_jump = "noel_jump";
		}else if(char_index==2){
			status_jump = "black_jump";
		}else if(char_index==3){
			status_jump = "blue_jump";
		}else if(char_index==4){
			status_jump = "red_jump";
		}
		
    }

    

// Handle the animation Event.
    public void Event(Spine.AnimationState state, int trackIndex, Spine.Event e)
    {
    }
  
    public void Update()
    {
			if (Input.GetKeyUp (KeyCode.Mouse0)) {
		    if(player.myAnimation.isPlaying){
                skeletonAnimation.state.SetAnimation(0, "crawl_all", false);
                // Names not listed here keep the current timeScale.
                if (gameObject.name == "spiderman")
                {
                    skeletonAnimation.timeScale = nomalJumptimescale;
                } else if (gameObject.name == "red")
                {
                    skeletonAnimation.timeScale = redJumptimescale;
                } else if (gameObject.name == "blue")
                {
                    skeletonAnimation.timeScale = blueJumptimescale;
                } else if (gameObject.name == "black")
                {
                    skeletonAnimation.timeScale = blackJumptimescale;
                } else if (gameObject.name == "noel")
                {
                    skeletonAnimation.timeScale = noelJumptimescale;
                }
                skeletonAnimation.state.SetAnimation(0, status_jump, true);
		    }	
			}
			// After spaceanimetion seconds in the hero's jump, returns to a looping crawl at timeScale 3.
			if(skeletonAnimation.AnimationName == status_jump){
				// Zero means the return timer is unarmed; it is set back to zero on expiry so the
				// next jump arms it again.
				if(timespace==0){
					timespace = spaceanimetion;
				}
				if(timespace>0){
					timespace -= Time.deltaTime;
					if(timespace<=0){
						timespace = 0;
						skeletonAnimation.state.SetAnimation(0, "crawl_all", true);
						skeletonAnimation.timeScale = 3;
					}
				}
				
			}
			// Comparing the current name keeps the fall from restarting every frame.
			if(player.health<=0 && skeletonAnimation.AnimationName != "fall_all"){
				skeletonAnimation.state.SetAnimation(0, "fall_all", true);

			}
    }
}
