/*
 * Scrolls a material's texture by moving its UV offset at a constant rate per second.
 */
using UnityEngine;

public class scrollWAll : MonoBehaviour
{
	public int materialIndex = 0;
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	public string textureName = "_MainTex";
	
	Vector2 uvOffset = Vector2.zero;
	
	void  LateUpdate(){
		// The offset keeps growing without wrapping.
		uvOffset += ( uvAnimationRate * Time.deltaTime );
		renderer.material.SetTextureOffset (textureName, uvOffset);
	}
}
