using UnityEngine;
 
using UnityEngine.UI;
 
public class loaddiamond : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			// Refreshes the gem balance every frame.
			GetComponent<Text>().text = ""+ PlayerPrefs.GetInt("keydiamond");
	}
}
