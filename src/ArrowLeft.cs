using UnityEngine;

public class ArrowLeft : MonoBehaviour {

	private float thex;
	private float they;
	// Use this for initialization
public void  Start (){
Rect inset;
inset = gameObject.guiTexture.pixelInset;
inset.x = thex;
gameObject.guiTexture.pixelInset = inset;

inset = gameObject.guiTexture.pixelInset;
inset.y = they;
gameObject.guiTexture.pixelInset = inset;

// Height and width both scale with screen height, so the button stays square on any aspect ratio.
inset = gameObject.guiTexture.pixelInset;
inset.height = Screen.height * 0.25f;
gameObject.guiTexture.pixelInset = inset;

inset = gameObject.guiTexture.pixelInset;
inset.width = Screen.height * 0.25f;
gameObject.guiTexture.pixelInset = inset;

	}
	/// <summary>
	/// Offsets are read from Screen in Awake, so they reflect the screen size when the object is
	/// loaded. Example: on a 480x320 screen x is about -232 and y is -150.
	/// </summary>
	public void Awake (){
		thex = Screen.width * -0.4833333f;
			they = Screen.height * -0.46875f;
			}
}
