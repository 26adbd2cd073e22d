using UnityEngine;

public class quarity : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rewritten every frame with the current quality level index.
		GetComponent<TextMesh>().text = QualitySettings.GetQualityLevel().ToString();
	}
}
