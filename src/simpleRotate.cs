using UnityEngine;
 
public class simpleRotate : MonoBehaviour {
	public Vector3 speedDir;

	Transform thisTrans;

	// Use this for initialization
	void Start () {
		thisTrans = transform;
		// On the web player the exit background and "exit" object are moved far off screen.
		if(name == "exitbackground" && Application.isWebPlayer)
		{
			transform.Translate(100f,1000f,10000f);
			GameObject.Find("exit").transform.position = transform.position;
		}
	}
	
	// Update is called once per frame
	void Update () {
		thisTrans.Rotate(speedDir * Time.deltaTime);
	}
}
