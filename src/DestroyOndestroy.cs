using UnityEngine;

public class DestroyOndestroy : MonoBehaviour {

	public GameObject destroy;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Whenever this object is destroyed, the linked object goes with it.
	/// </summary>
	void OnDestroy (){
		Destroy (destroy);
	}
}
