using UnityEngine;

/// <summary>
/// Moves this object once along the iTween path named "pat", taking 5 seconds with sine easing in
/// and out.
/// </summary>
public class patControll : MonoBehaviour {

	// Use this for initialization
	void Start () {
		

		iTween.MoveTo(this.gameObject, iTween.Hash("path",iTweenPath.GetPath("pat"),"time",5,"easetype",iTween.EaseType.easeInOutSine));	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
