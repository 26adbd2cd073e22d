using UnityEngine;
using UnityEngine.UI;

public class heartbar : MonoBehaviour {

	// Use this for initialization
    public Scrollbar scroll;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        scroll = GetComponent<Scrollbar>();
        float numhratio = PlayerPrefs.GetInt("countdie");
        // An odd count is rounded down to even, so 5 and 4 both give 0.4; ten deaths fill the bar.
        if (PlayerPrefs.GetInt("countdie") % 2 == 0)
        {
            numhratio = numhratio * 10 / 100;
        }
        else {
            numhratio = (numhratio - 1) *10/100;
        }
        scroll.size =numhratio ;

	}
}
