using UnityEngine;

/// <summary>
/// Holds the player and electric target transforms; no behaviour yet.
/// </summary>
public class electricline : MonoBehaviour {

	// Use this for initialization
    public Transform playerpos;
    public Transform electrictarget;
	void Start () {
	
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}
}
