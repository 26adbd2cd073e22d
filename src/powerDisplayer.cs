/*
 * Swaps the texture of the assigned material to one of three power icons, chosen by an id.
 */
using UnityEngine;

public class powerDisplayer : MonoBehaviour {
	public Texture bird;
	public Texture shuriken;
	public Texture squirrel;
	public static int powerCount;
	public Material powerDisplayerMaterial;
	public Material thisMat;
	public Renderer firstRenderer;
	public Renderer secondRenderer;
	public Renderer thirdRenderer;
	public void setTextureBasedOnID(int id){
		// Ids 0, 1 and 2 select bird, shuriken and squirrel. Any other id leaves the current
		// texture as it is. Only thisMat changes; the renderers are not touched here.
		switch(id){
		case 0:
			thisMat.mainTexture=bird;
			break;
		case 1:
			thisMat.mainTexture=shuriken;
			break;
		case 2:
			thisMat.mainTexture=squirrel;
			break;
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	void UpdateKill () {
	
	}
}
