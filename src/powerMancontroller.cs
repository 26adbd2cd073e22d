using UnityEngine;
using Spine;

public class powerMancontroller : MonoBehaviour {
    SkeletonAnimation poweranimation;
	// Use this for initialization
	void Start () {

        poweranimation = GetComponent<SkeletonAnimation>();
        // Delay is 40 divided by the scroll speed, never below 20, so it is at most 2 seconds; a
        // speed of 40 gives 1 second.
        Invoke("attack",40 / ((staticSpeed.scrollingSpeed.y > 20) ? staticSpeed.scrollingSpeed.y : 20));
	}
	
	// Update is called once per frame
	void Update () {
	}

    void attack()
    {
        Debug.Log("power attack!");
        poweranimation.state.SetAnimation(0, "animation", false);
    }
}
