/*
 * Picks a background sprite from the local clock hour and keeps its index in a static field. It
 * then moves the object each frame by a vector built from the shared scrolling speed. It wraps the
 * object vertically so the tiles repeat.
 */
using UnityEngine;

public class newBoundGenerator : MonoBehaviour {

	// Use this for initialization
	private Transform thisTransform;
    public Sprite[] bg;
    SpriteRenderer myspriteRenderer;
    /// <summary>
    /// Static, so every instance and other classes share the last chosen index.
    /// </summary>
    public static int indexbg;
    private System.DateTime currentime;
    private int time;
	void Start () {
        currentime = System.DateTime.Now;
        time = currentime.Hour;
        // Hours 6–10 give 0, 11–16 give 1, 17–20 give 2, and 21–23 or 0–5 give 3; for example,
        // 14:00 gives 1.
        if (time > 05 &&  time <= 10)
        {
            indexbg = 0;
        }
        else if (time > 10 && time <= 16)
        {
            indexbg = 1;
        }
        else if (time > 16 && time <= 20)
        {
            indexbg = 2;
        }
        else if (time > 20 || time <= 05)
        {
            indexbg = 3;
        }

		thisTransform=transform;
        myspriteRenderer = GetComponent<SpriteRenderer>();
        // bg needs at least four sprites because the index can reach 3.
        myspriteRenderer.sprite = bg[indexbg];
	
	}
	
	// Update is called once per frame
	void Update () {
       //background
        thisTransform.Translate(new Vector3(staticSpeed.scrollingSpeed.y ,staticSpeed.scrollingSpeed.x ,0) * Time.deltaTime);
        

		// Objects named with ground wrap at ±55 by 105 units; all others wrap at ±90 by 180.
		if (gameObject.name.Contains("ground")) {
			if(thisTransform.position.y<-55f) {
				// A y of -56 becomes 49, inside the upper bound, so the object does not wrap again
				// at once.
				thisTransform.position=new Vector3(transform.position.x,thisTransform.position.y+105f,transform.position.z);
			} else if (thisTransform.position.y>55f) {
				thisTransform.position=new Vector3(transform.position.x,thisTransform.position.y-105f,transform.position.z);
			}
		} else {
			if(thisTransform.position.y<-90f) {
			thisTransform.position=new Vector3(transform.position.x,thisTransform.position.y+180f,transform.position.z);
		} else if (thisTransform.position.y>90f) {
			thisTransform.position=new Vector3(transform.position.x,thisTransform.position.y-180f,transform.position.z);
			}
		}
		

	}
}
