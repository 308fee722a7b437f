/*
 * Sizes and places an arrow GUITexture. Awake computes the offsets, and Start writes them into
 * pixelInset. Width and height are both a quarter of the screen height, which keeps the arrow
 * square.
 */
using UnityEngine;

public class ArrowRight : MonoBehaviour {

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

inset = gameObject.guiTexture.pixelInset;
inset.height = Screen.height * 0.25f;
gameObject.guiTexture.pixelInset = inset;

inset = gameObject.guiTexture.pixelInset;
inset.width = Screen.height * 0.25f;
gameObject.guiTexture.pixelInset = inset;


	}
	/// <summary>
	/// Awake runs before Start, so these offsets are set when Start reads them. On 480x320, x is
	/// 156 and y is -150.
	/// </summary>
	public void Awake (){
		thex = Screen.width * 0.325f;
			they = Screen.height * -0.46875f;
			}
}
