using UnityEngine;

public class beeEnemy : MonoBehaviour {

	// Use this for initialization
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
    public string textureName = "_MainTex";
    Vector2 uvOffset = Vector2.zero;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Offset grows without bound; the texture wraps so the scroll looks continuous.
		uvOffset += ( uvAnimationRate * Time.deltaTime );
		renderer.material.SetTextureOffset(textureName, uvOffset);
		// Removed once well below the view, at y under -30.
		if (transform.position.y<-30) {
        	Destroy(gameObject);
   		}
	}
}
