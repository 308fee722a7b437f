/*
 * Slides a dice object along one world axis while a touch is held on one of two screen zones, one
 * at the bottom right and one at the bottom left. Awake scales the zone bounds from a 480x320
 * layout. On_TouchStart sets move, On_TouchUp clears it, and each On_TouchDown call nudges the
 * dice and then clamps it. The axis and the direction come from the dice script's maxplayers and
 * turn.
 */
using UnityEngine;

public class ArrowMove : MonoBehaviour {
	public GameObject dice;
	public float speed = 5; 
	private bool move;
	
	private float xmaxright;
	private float xminright;
	private float ymax;
	private float ymin;
	private float xmaxleft;
	private float xminleft;

    /// <summary>
    /// Screen.width and Screen.height are ints, so each bound is divided as an integer before it is
    /// stored as a float. On 480x320 the right zone spans x 400..470 and the left zone x 10..90,
    /// with y 10..85 for both. On an 800-wide screen, xmaxright is 800*470/480 = 376000/480, which
    /// truncates to 783.
    /// </summary>
    public void Awake () {
	 xmaxright = Screen.width*470/480;
	 xminright = Screen.width*400/480;
	 ymax = Screen.height*85/320;
	 ymin = Screen.height*10/320;
	 xmaxleft = Screen.width*90/480;
	 xminleft = Screen.width*10/480;

					}
	 public void On_TouchDown (Gesture gesture) {

		
		// The component is fetched on every call, so dice must carry an EasyTouchDice or this line
		// throws.
		EasyTouchDice dicescript = dice.GetComponent<EasyTouchDice>();
	// Touches move the dice only before it is launched and while the player is playing.
	if(!dicescript.launched && dicescript.playerIsPlaying)
	{
		Vector3 pos;
		// With four players, turn 1 moves along +x, turn 2 along +z, turn 3 along -x and turn 4
		// along -z when the right zone is touched; the left zone moves the other way. Other turn
		// values move nothing.
		if(dicescript.maxplayers == 4)
		{
		if(dicescript.turn == 1)
		{
		// Only the right-zone branch also requires move, which On_TouchStart sets.
		if (gesture.position.x > xminright && gesture.position.x < xmaxright && gesture.position.y > ymin&& gesture.position.y < ymax && move == true) {
    pos = dice.transform.position;
    // The step scales with frame time: with speed 5 and a deltaTime of 0.02 the dice moves 0.1
    // units.
    pos.x += Time.deltaTime * speed;
    dice.transform.position = pos;
    // Each turn has its own limits; here x stays within -20..22.
    if(dice.transform.position.x >22 )
    {
		pos = dice.transform.position;
		pos.x = 22;
		dice.transform.position = pos;
    }
	} 
	else if(gesture.position.x > xminleft && gesture.position.x < xmaxleft && gesture.position.y > ymin && gesture.position.y < ymax)
	{
	pos = dice.transform.position;
	pos.x -= Time.deltaTime * speed;
	dice.transform.position = pos;
	  if(dice.transform.position.x< -20)
    {
		pos = dice.transform.position;
		pos.x = -20;
		dice.transform.position = pos;
    }
	}
		}
		else if(dicescript.turn == 2)
		{
		if (gesture.position.x > xminright && gesture.position.x < xmaxright && gesture.position.y > ymin&& gesture.position.y < ymax && move == true) {
    pos = dice.transform.position;
    pos.z += Time.deltaTime * speed;
    dice.transform.position = pos;
    // For turn 2, z is kept within -21..22.
    if(dice.transform.position.z >22 )
	{
		pos = dice.transform.position;
		pos.z = 22;
		dice.transform.position = pos;
    }
	}
	else if (gesture.position.x > xminleft&& gesture.position.x < xmaxleft && gesture.position.y > ymin && gesture.position.y < ymax) {
	pos = dice.transform.position;
	pos.z -= Time.deltaTime * speed;
	dice.transform.position = pos;
	if(dice.transform.position.z < -21 )
	{
		pos = dice.transform.position;
		pos.z = -21;
		dice.transform.position = pos;
    }
	}
		}
	
		else if(dicescript.turn == 3)
		{
		if (gesture.position.x > xminright && gesture.position.x < xmaxright && gesture.position.y > ymin&& gesture.position.y < ymax && move == true) {
    pos = dice.transform.position;
    pos.x -= Time.deltaTime * speed;
    dice.transform.position = pos;
    // For turn 3, the dice moves toward -x, and x is kept within -21..21.
    if(dice.transform.position.x < -21 )
    {
		pos = dice.transform.position;
		pos.x = -21;
		dice.transform.position = pos;
    }
	} 
	else if (gesture.position.x > xminleft&& gesture.position.x < xmaxleft && gesture.position.y > ymin && gesture.position.y < ymax) {
	pos = dice.transform.position;
	pos.x += Time.deltaTime * speed;
	dice.transform.position = pos;
	if(dice.transform.position.x > 21 )
	{
		pos = dice.transform.position;
		pos.x = 21;
		dice.transform.position = pos;
    }

	}
		}
	
		else if(dicescript.turn == 4)
		{
		if (gesture.position.x > xminright && gesture.position.x < xmaxright && gesture.position.y > ymin&& gesture.position.y < ymax && move == true) {
    pos = dice.transform.position;
    pos.z -= Time.deltaTime * speed;
    dice.transform.position = pos;
    // For turn 4, z is kept within -21..21.
    if(dice.transform.position.z < -21)
    {
		pos = dice.transform.position;
		pos.z = -21;
		dice.transform.position = pos;
    }
	} 
	else if (gesture.position.x > xminleft&& gesture.position.x < xmaxleft && gesture.position.y > ymin && gesture.position.y < ymax) {
	pos = dice.transform.position;
	pos.z += Time.deltaTime * speed;
	dice.transform.position = pos;
	if(dice.transform.position.z > 21 )
	{
		pos = dice.transform.position;
		pos.z = 21;
		dice.transform.position = pos;
    }
	}
		}	
		}
		else if(dicescript.maxplayers == 2)
		{
		// With two players, turn 1 matches the four-player turn 1. Turn 2 runs along the same x
		// axis in the opposite direction, and no other turn moves.
		if(dicescript.turn == 1)
		{
		if (gesture.position.x > xminright && gesture.position.x < xmaxright && gesture.position.y > ymin&& gesture.position.y < ymax && move == true) {
    pos = dice.transform.position;
    pos.x += Time.deltaTime * speed;
    dice.transform.position = pos;
    if(dice.transform.position.x >22 )
    {
		pos = dice.transform.position;
		pos.x = 22;
		dice.transform.position = pos;
    }
	} 
	else if(gesture.position.x > xminleft && gesture.position.x < xmaxleft && gesture.position.y > ymin && gesture.position.y < ymax)
	{
	pos = dice.transform.position;
	pos.x -= Time.deltaTime * speed;
	dice.transform.position = pos;
	  if(dice.transform.position.x< -20)
    {
		pos = dice.transform.position;
		pos.x = -20;
		dice.transform.position = pos;
    }
	}
		}
		else if(dicescript.turn == 2)
		{
		if (gesture.position.x > xminright && gesture.position.x < xmaxright && gesture.position.y > ymin&& gesture.position.y < ymax && move == true) {
    pos = dice.transform.position;
    pos.x -= Time.deltaTime * speed;
    dice.transform.position = pos;
    if(dice.transform.position.x < -21 )
    {
		pos = dice.transform.position;
		pos.x = -21;
		dice.transform.position = pos;
    }
	} 
	else if (gesture.position.x > xminleft&& gesture.position.x < xmaxleft && gesture.position.y > ymin && gesture.position.y < ymax) {
	pos = dice.transform.position;
	pos.x += Time.deltaTime * speed;
	dice.transform.position = pos;
	if(dice.transform.position.x > 21 )
	{
		pos = dice.transform.position;
		pos.x = 21;
		dice.transform.position = pos;
    }

	}
		}
		}
		}
	}
	 /// <summary>
	 /// This only sets move when the touch begins inside a zone. A touch that starts elsewhere
	 /// leaves the earlier value, which On_TouchUp resets to false.
	 /// </summary>
	 public void On_TouchStart(Gesture gesture) {
        // The bounds are strict, so a touch exactly on a zone edge does not set move.
        if (gesture.position.x > xminright && gesture.position.x < xmaxright && gesture.position.y > ymin&& gesture.position.y < ymax) 
        move = true;
        else if (gesture.position.x > xminleft && gesture.position.x < xmaxleft && gesture.position.y > ymin&& gesture.position.y < ymax) 
		move = true;			
	}
	 public void On_TouchUp (Gesture gesture) {
		        // Releasing clears move, so the next right-zone drag has to begin inside a zone.
		        move = false;
	}
}
