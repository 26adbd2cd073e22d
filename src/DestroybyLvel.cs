using UnityEngine;

public class DestroybyLvel : MonoBehaviour {

	public int score;
	// Use this for initialization
	void Start () {
		// Checked once at start: the object is removed if the score is below this threshold.
		if (scoreDisplayer.score < score) {
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
