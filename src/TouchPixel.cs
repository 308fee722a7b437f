/*
 * In Start, rescales this GUITexture's pixel inset from a 480 by 320 layout to the current screen
 * size.
 */
using UnityEngine;
 
 
 
 [System.Serializable]
 public class TouchPixel : MonoBehaviour {
 
 
 public float size ;
 
 public float thex ;
 
 public float they ;
 
 public float x ;
 
 public float y ;
 
void Start () {
	
	x = gameObject.guiTexture.pixelInset.x;
	y = gameObject.guiTexture.pixelInset.y;
	
	// For example, on a 960-wide screen an inset x of 50 becomes 100.
	thex = ((Screen.width *x) /  480);
	
	they = ((Screen.height *y) /  320);
	
	// Width and height both come from screen width, so the texture stays square at 75 of 480
	// units.
	size = ((Screen.width *75)/480) ;
	
  // Rect is a struct, so each changed field has to be written back through pixelInset.
  Rect inset = gameObject.guiTexture.pixelInset;
  inset.x = thex;
  gameObject.guiTexture.pixelInset = inset;
  inset = gameObject.guiTexture.pixelInset;
  inset.y = they;
  gameObject.guiTexture.pixelInset = inset;
  inset = gameObject.guiTexture.pixelInset;
  inset.height = size;
  gameObject.guiTexture.pixelInset = inset;
  inset = gameObject.guiTexture.pixelInset;
  inset.width = size;
  gameObject.guiTexture.pixelInset = inset;
}
  
 void Update () {
  
 } 
 
 
 }
