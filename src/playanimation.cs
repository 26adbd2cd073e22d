using System;
using UnityEngine;
using Spine;
using Random = UnityEngine.Random;

/// <summary>
/// Has no behaviour: both Unity callbacks are empty.
/// </summary>
public class playanimation : MonoBehaviour {

// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
