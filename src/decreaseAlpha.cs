using UnityEngine;

public class decreaseAlpha : MonoBehaviour {
	public Material mat;
	public Transform PlayerTransform;
	

	float alphaCount;

	// Use this for initialization
	void Start () {
		mat = renderer.material;
	}
	
	// Update is called once per frame
	void Update () {
		// Fades the material to 0.1 while the player is above y 9 or the shop is open, else back
		// to 1, by 0.03 a frame.
		mat.color = new Color(1, 1, 1, alphaCount);
		if(PlayerTransform.position.y > 9 || player.enableshop)
		{
			if(alphaCount>0.1F)
			alphaCount-= 0.03F;
		}
		else
		{
			if(alphaCount<1)
			alphaCount += 0.03F;
		}
	}
}
