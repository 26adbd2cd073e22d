using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class sandbulletcontroller : MonoBehaviour {
	public GameObject bullet;
	// Use this for initialization
	void Start () {
		// The bullet is switched on 1.5 seconds after start.
		Invoke("fire",1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}





	void fire(){
		bullet.SetActive(true);
	}

}
