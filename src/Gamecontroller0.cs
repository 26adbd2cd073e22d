/*
 * Scripts a fixed enemy sequence: as the score passes 100, 150, 200, 300 and 400, createNew spawns
 * the next entry of objects as a child, and dem tracks which one is due. 1.5 seconds after each
 * spawn, Inthealth clears the scoreDisplayer.inthealth flag that Start set and stops the
 * scrolling.
 */
using UnityEngine;
 
public class Gamecontroller0 : MonoBehaviour {

	public GameObject[] objects;
	private float bestScore;
	public static bool contratulation;
	public GoogleAnalyticsV3 googleAnalytics;

	
	
	float timeenemy;
	public float repeatTime = 3;
	public Camera UiCam;
	/// <summary>
	/// Starts at 1 and reaches 6 after the fifth spawn, after which no branch in Update matches.
	/// </summary>
	private int dem = 1;

	void Start () {
		scoreDisplayer.inthealth = true;
		contratulation = false;
		foreach (GameObject obj in objects) {
			GameObject copy = Instantiate(obj) as GameObject;
			Destroy(copy);
		}
		staticSpeed.scrollingSpeed = new Vector3(0, -config.speedY, 0);
		
	}
	
	void Update () {
		
		if(scoreDisplayer.score >= 100 && dem == 1){
			createNew();
		}
		else if (scoreDisplayer.score >= 150 && dem == 2){
				createNew();
		}
		else if (scoreDisplayer.score >= 200 && dem == 3){
				createNew();
		}
		else if (scoreDisplayer.score >= 300 && dem == 4){
				createNew();
		}
		else if (scoreDisplayer.score >= 400 && dem == 5){
				createNew();
		}
	}
	void hideUiCam(){
		UiCam.depth = -100;
		Destroy(gameObject);
	}
	void createNew(){
		GameObject copy = Instantiate(objects[dem - 1]) as GameObject;
		Debug.Log("create new enemy");
		copy.transform.parent = transform;
		dem ++;
		Invoke("Inthealth", 1.5f);
	}
	void Inthealth(){
		scoreDisplayer.inthealth = false;
		staticSpeed.scrollingSpeed = new Vector3(0, 0, 0);
	}

}
