using UnityEngine;
 
using UnityEngine.UI;
 
public class loadgold : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			// Refreshes the coin balance every frame.
			GetComponent<Text>().text = ""+ PlayerPrefs.GetInt("keysu");
	}
}
