using System;
using UnityEngine;
using Spine;
using Random = UnityEngine.Random;

/// <summary>
/// Declared in playcontrol.cs, but the class is named playanimation.
/// </summary>
public class playanimation : MonoBehaviour {

// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
