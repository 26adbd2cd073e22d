/*
 * Raises the static presspause flag when the object is clicked; nothing here clears it.
 */
using UnityEngine;
 
public class pausebtn : MonoBehaviour {
	public static bool presspause;

	void OnMouseDown()
	{
		presspause = true;
		Debug.Log("presspause:"+ presspause);

	}
	void OnMouseUp()
	{
		Debug.Log("Drag ended!");
	}


}
