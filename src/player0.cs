using UnityEngine;

public class player0 : MonoBehaviour {
    public GameObject spiderman;
    public GameObject gamecontroller;
	// Use this for initialization
	void Start () {
        spiderman.SetActive(true);
        gamecontroller.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {

	    // Any tap or Space sets the health flag and starts scrolling downward at config.speedY.
	    if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Mouse0)){
		    scoreDisplayer.inthealth = true;
		    staticSpeed.scrollingSpeed = new Vector3(0,-config.speedY , 0);
        }
	}
}
