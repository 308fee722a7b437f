/*
 * In Start, puts the object 8 units in front of the main camera, at the bottom-left corner for
 * type 1 or the bottom-right for type 2; other types leave it unchanged.
 */
using UnityEngine;

public class ScreenAnchor : MonoBehaviour
{
	public int type;
	private Camera cam;
	public void  Start ()
	{
		cam= GameObject.FindGameObjectWithTag("MainCamera").camera;
		
		if(type == 1)
		transform.position = cam.ScreenToWorldPoint(new Vector3(0, 0, 8));
		else if(type == 2)
		transform.position = cam.ScreenToWorldPoint(new Vector3(Screen.width, 0, 8));
		
	}
	
	
}
