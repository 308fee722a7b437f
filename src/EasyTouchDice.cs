using UnityEngine;
using System.Collections;

[System.Serializable]
public class EasyTouchDice : MonoBehaviour {
	
/// <summary>
/// Counts seconds since the touch began while enableTimer is set, and divides the swipe length to
/// give shot power, so a quicker swipe hits harder.
/// </summary>
public float timer;       
public float times;
/// <summary>
/// Set on touch start and cleared only once a shot launches, so the timer keeps running through
/// weak attempts that were rejected.
/// </summary>
private bool enableTimer;     
public GameObject myPrefab;
public float force;
public float ratio;
public Vector2 startTouch;
public Vector2 endTouch;
public int theHole;
public GameObject Red;
public Vector3 speed;
private GameObject Goto;
public bool launched;
public GameObject rightArrow;
public GameObject leftArrow;
public bool playerIsPlaying = true;
public int turn = 1;
public GameObject pos1;
public GameObject pos2;
public GameObject pos3;
public GameObject pos4;
public GameObject hole1;
public GameObject hole2;
public GameObject hole3;
public GameObject hole4;
public int maxplayers = 4; // the max number of players
public Vector3 speeding; // this vector3 stores how fast the piece is going.
public bool usewaypoints = false; //(not being used) this is for shooting the pieces towards the hole, im not shooting towardsthe hole but TOWARD
//A POINT where the cue would hit the desired piece.
public GameObject hole;
public GameObject pointofhit; // this is a ball appearing for a split second in the screen, this helps the ai know where to hit.
public GameObject cams; // for odd reasons i needed to change the rotation of the camera when i use to change the local position.
/// <summary>
/// Set to the shooting seat at every shot attempt and by AI(); nextTurn() restores it before
/// advancing the turn.
/// </summary>
public int lastturn; // this variable keeps track with the last turn, this variable is used to keep the turn on the same when the pieces are fouled
public GameObject black;
public GameObject scriptHole;
public GameObject winning; // the game object that is going to appear when the game ends.
//each players can control the dice or let an AI play, i coded 4 cases.
public bool player2ishuman;
public bool player3ishuman;
public bool player4ishuman;
public Vectrosity.VectorLine myLine;
public GameObject directingGameObject;
//the line i drew with vectrosity, i use this to help with game, it tells the player where the cue will hit 
public Vector3[] linepoints = new Vector3[3];
public GameObject slider;
public GameObject shootButton;
/// <summary>
/// Builds the aim line once. Update() rewrites its two points every frame and hides it by setting
/// its width to 0, not by destroying it.
/// </summary>
public virtual void Start () {
	playerIsPlaying = true;
	linepoints = new Vector3[]{ gameObject.transform.position, directingGameObject.transform.forward * 50 };
	Color color= new Color();
 	color.b = 0.13f;
	color.g =0.13f;
	color.r = 0.5f;
	color.a =1;
	
//makes the line	
	myLine = new Vectrosity.VectorLine ("MyLine", linepoints, color, null, 5);

}

	       	
/// <summary>
/// Runs every frame: shot timer, waiting for pieces to stop, out-of-bounds reset and aim-line
/// drawing.
/// </summary>
public virtual void Update () {
if (enableTimer)
		{
			timer+= Time.deltaTime;
		}	
		//once a shot is launched, again() waits for all the pieces to stop and then passes the turn.
if (launched)
		{			
			// Called every frame while a shot is in flight. It returns at once until every piece
			// and the striker have a velocity of exactly zero.
			again();
		}	
		//this is moving the cue back to the center if it went out of the board.
if (this.gameObject.transform.position.x > 57 || this.gameObject.transform.position.z > 57 || this.gameObject.transform.position.x < -57 || this.gameObject.transform.position.z < -57)
		{
			this.gameObject.transform.position = new Vector3(0.5493117f, 20, 0.2241106f);
			this.gameObject.rigidbody.velocity = Vector3.zero;
			// Constraints are cleared so the dropped striker can fall and settle freely.
			this.gameObject.rigidbody.constraints = RigidbodyConstraints.None;
		}	

		if (playerIsPlaying)
		{
			//it is making the line follow the camera and shooting where the camera is looking.
			myLine.points3[1] = this.gameObject.transform.position;
			// Point 0 is the facing direction scaled by 5000, used as a far point, so the line
			// runs from the striker out along the camera's aim.
			myLine.points3[0] = directingGameObject.transform.forward*5000;
			myLine.lineWidth = 5;
			myLine.Draw3D();
		}
		else
		{
			//when its not the players turn the line is invisible
			myLine.lineWidth = 0;
			// A width of 0 hides the line but keeps it alive, so it can reappear on the next human
			// turn.
			myLine.Draw3D();
		}
		
	
}
//a double tap also checks whether the pieces have stopped to pass the turn
public virtual void On_DoubleTap(Gesture gesture){	
	// A double tap does the same stop check as Update(). It has no effect while nothing has been
	// launched.
	again();	
}
//timer when the screen is touched
public virtual void On_TouchStart(Gesture gesture){
	// Only a human turn starts the timer, so touches during AI turns never build power.
	if (playerIsPlaying)
		{
			timer = 0;
			enableTimer = true;
			startTouch = gesture.position;
		}
	
}

//for touching the screen i captured the hit with this raycast
public virtual void On_TouchDown(Gesture gesture){
	//hit with raycast
	if (playerIsPlaying == true && launched == false)
		{
			endTouch = gesture.position;
			// Only layer 8 is hit, and only within 150 units, so the marker lands on that surface
			// and not on pieces or UI.
			int layerMask = 1 << 8;
			Ray ray = Camera.main.ScreenPointToRay(gesture.position);
 			RaycastHit hit;
					
			//layer mask is so that the ray only hits an object in that layer.
 		 	if(Physics.Raycast(ray,out hit, 150, layerMask)){	
	 			// Each touch-down spawns a new marker. The shot uses the latest one in Goto, and
	 			// again() destroys every object tagged "Goto" once the board settles.
	 			Goto = Instantiate(myPrefab, new Vector3(hit.point.x, hit.point.y + 0.1f, hit.point.z),Quaternion.identity) as GameObject;	
 			}
		
			
		}
}
//touch has come up and the piece will move accordingly
public virtual void On_TouchUp(Gesture gesture){
	//the direction and the distance is calculated, the time is calculated also.
	if (playerIsPlaying == true)
		{
			// Once launched, further touches are ignored until theTurn() clears launched for the
			// next seat.
			if (launched == false && Goto != null)
			{	
				//the piece goes toward the direction the raycast was pointed and to the power of the timer (time playing)
				Vector3 direction = Goto.transform.position - this.transform.position;
				direction = direction.normalized;
				float distance = Vector3.Distance(Goto.transform.position,this.transform.position);
				// Power is the marker distance over the held time, times ratio. For example, 20
				// units in 0.5 s with ratio 2 gives 80. A timer of 0 gives infinity, which the cap
				// below turns into 200.
				force = distance / timer * ratio;
				if (force > 200)
				{
					force = 200;
				}
				Vector3 vF = direction * force;
				float angle = 0;
				//velocity in specific direction
					if (turn == 1)
					{		
						// Each seat may only shoot within 100 degrees of its own forward axis: +z
						// for seat 1, -x for seat 2 of four, -z for seat 3 or the second of two
						// players, +x for seat 4. A backward shot leaves the striker where it is.
						angle = Vector3.Angle(direction, Vector3.forward );
						if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
					}
					else if (turn == 2)
					{
						// In a two-player game the second player sits at seat 3, so it checks
						// against -z like seat 3 does.
						if (maxplayers == 4)
						{
							angle = Vector3.Angle(direction, Vector3.left );
							if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
						}
						else if (maxplayers == 2)
						{
							angle = Vector3.Angle(direction, Vector3.back );
							if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
						}
						
					}
					else if (turn == 3)
					{
						angle = Vector3.Angle(direction, Vector3.back );
						if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
					}
					else if (turn == 4)
					{
						angle = Vector3.Angle(direction, Vector3.right );
						if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
					}
					//so that if the cue is not shot (weakly shot to avoid double touch) the badly shot wont happen every player
					//will get a second chance.
				if (vF.magnitude > 7 && angle < 100)
					{
						enableTimer = false;
						launched = true;
						rightArrow.guiTexture.enabled = false;
						leftArrow.guiTexture.enabled = false;
					
					}
				}			
				// This is recorded even when the shot was rejected, so a foul always restores the
				// seat that last tried.
				lastturn = turn; // again funtion
		}
}

//the same shooting when the touch is cancelled, using the length of the swipe
public virtual void On_TouchCancel(Gesture gesture){
	//the direction and the distance is calculated, the time is calculated also.
	if (playerIsPlaying == true)
		{
			if (launched == false && Goto != null)
			{	
				//the piece goes toward the direction the raycast was pointed and to the power of the timer (time playing)
				Vector3 direction = Goto.transform.position - this.transform.position;
				direction = direction.normalized;
				 // Here power comes from the screen distance between touch start and last
				 // touch-down, in pixels, not from the board distance to the marker. It has the same
				 // cap at 200; no swipe in no time gives no power.
				 float distance = Vector2.Distance(endTouch, startTouch);
				 force = distance / timer * ratio;
				if (force > 200)
				{
					force = 200;
				}
				if (float.IsNaN(force))
				{
					force = 0;
				}
				Vector3 vF = direction * force;
				float angle = 0;
				//velocity in specific direction
					if (turn == 1)
					{
						angle = Vector3.Angle(direction, Vector3.forward );
						if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
					}
					else if (turn == 2)
					{
						if (maxplayers == 4)
						{
							angle = Vector3.Angle(direction, Vector3.left );
							if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
						}
						else if (maxplayers == 2)
						{
							angle = Vector3.Angle(direction, Vector3.back );
							if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
						}
						
					}
					else if (turn == 3)
					{
						angle = Vector3.Angle(direction, Vector3.back );
						if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
					}
					else if (turn == 4)
					{
						angle = Vector3.Angle(direction, Vector3.right );
						if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
					}
					
					
					//so that if the cue is not shot (weakly shot to avoid double touch) the badly shot wont happen every player
					//will get a second chance.
				if (vF.magnitude > 7 && angle < 100)
					{
						enableTimer = false;
						launched = true;
						rightArrow.guiTexture.enabled = false;
						leftArrow.guiTexture.enabled = false;
					
					}
				}			
				lastturn = turn; // again funtion
		}
	
}
//when a button is pressed; because of mobile games there are no drag and drop options, i added a 2 slider option, this one bellow
// for shooting with buttons
public virtual void button_shoot(float power){
	//shoot according the direction the camera is facing, and the power given by the sliders.
	if (playerIsPlaying == true)
		{
			if (launched == false)
			{	
				//the piece goes toward where the directing object is facing, with the given power
				Vector3 direction = directingGameObject.transform.forward;
					// Power is used as the speed as given, so a slider value of 7 or below never
					// launches.
					Vector3 vF = direction * power;
				float angle = 0;
				//velocity in specific direction
					if (turn == 1)
					{
						
						angle = Vector3.Angle(direction, Vector3.forward );
						if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
					}
					else if (turn == 2)
					{
						if (maxplayers == 4)
						{
							angle = Vector3.Angle(direction, Vector3.left );
							if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
						}
						else if (maxplayers == 2)
						{
							angle = Vector3.Angle(direction, Vector3.back );
							if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
						}
						
					}
					else if (turn == 3)
					{
						angle = Vector3.Angle(direction, Vector3.back );
						if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
					}
					else if (turn == 4)
					{
						angle = Vector3.Angle(direction, Vector3.right );
						if (angle < 100)
						{
							this.rigidbody.velocity = vF;
						}
					}
				if (vF.magnitude > 7 && angle < 100)
					{
						enableTimer = false;
						launched = true;
						rightArrow.guiTexture.enabled = false;
						leftArrow.guiTexture.enabled = false;
					
					}
				}			
				lastturn = turn; // again funtion
		}
	
}

//when everything has stopped it clears the goto markers and moves on to the next turn
public virtual void again(){
	//it checks if all the pieces have stop and when they have stop starts nextTurn function.
if (launched)
		{
			GameObject[] pieces = GameObject.FindGameObjectsWithTag("Pieces");
			foreach(GameObject obj in pieces){	
			//reference for every single pieces
	     		if (obj.rigidbody.velocity != Vector3.zero || this.rigidbody.velocity != Vector3.zero)
	     			{
	     				// Returns on the first moving object, so no marker is destroyed while
	     				// anything is still rolling.
	     				return;
	     			}	
	 		}
	 		//going around the array
			//deleting the goto prefab
			GameObject[] gotoDestroy = GameObject.FindGameObjectsWithTag("Goto");
			foreach(GameObject item in gotoDestroy){			
	 		//going around the array
			Destroy(item);
			//destroying the goto prefab
	 		}
			nextTurn();
		}	
}

//next turn shows the winner when no pieces are left, otherwise passes the turn and brings back the red and black pieces when due.
public virtual void nextTurn(){
	UILabel label = winning.GetComponent(typeof(UILabel)) as UILabel;
	//it stops drawing for every piece.

	GameObject[] pieces = GameObject.FindGameObjectsWithTag("Pieces");
	//reference for every single pieces
	foreach(GameObject obj in pieces){
	     		collision_script checkob = obj.GetComponent(typeof(collision_script)) as collision_script;
	     		// Turns off drawing on every piece before the turn changes, so nothing drawn for
	     		// the last shot carries over.
	     		checkob.drawit = false;
	 		}
	 		//going around the array
	 if (pieces.Length == 0)
	 	{
	 		Points script = scriptHole.GetComponent(typeof(Points)) as Points;
	 		// The comparisons are strict, so ties fall to later players. For example, with score1
	 		// = score2 = 5 and the others 0, P1 fails its test and P2 wins. If all four are equal,
	 		// P4 wins.
	 		if (script.score1 > script.score2 && script.score1 > script.score3 && script.score1 > script.score4)
				{
					label.text = "P1 WINS!!!";
					winning.active = true;
				}
			else if (script.score2 > script.score3 && script.score2 > script.score4)
				{
					label.text = "P2 WINS!!!";
					winning.active = true;
				}
			else if (script.score3 > script.score4)
				{
					label.text = "P3 WINS!!!";
					winning.active = true;
				}
			else
				{
					label.text = "P4 WINS!!!";
					winning.active = true;
				}
	 	}
	 	else
	 	{
	 		//just making sure the velocity is zero so the player can play again
	 	this.rigidbody.velocity = Vector3.zero;
	 	Points scx = hole.GetComponent(typeof(Points)) as Points;
		
		//IF FOUL RESTORE THE OTHER TURN
		if (scx.foul)
			{
				turn = lastturn;
				scx.foul = false;
				}
	 		 //BECAUSE OF FOUL USE OF THIS FUNCTION
	 	 
	 	if (turn < maxplayers)
	 	{
	 		turn ++;
	 	}
	 	else{
	 		turn =1;
	 	}
	 	
	 	//red ball comes back when it is no longer the turn it went in.
	 	 if (scx.Redin && scx.redTurn != turn)
	 	{
	 		// The red drops in from height 20 at a fixed point near the centre and is renamed
	 		// "thered" so other code finds it by name.
	 		GameObject Red1 = Instantiate (Red, new Vector3(1.22865f,20, - 0.264995f), Quaternion.identity) as GameObject;
	 		Red1.rigidbody.constraints = RigidbodyConstraints.None;	 
	 		Red1.name = "thered";	
	 		scx.Redin = false;	
	 	}	 
			//blackball when can
	 	if (scx.blackinst)
	 	{
	 		// The black drops in at the same spot used for the striker reset.
	 		GameObject Black = Instantiate (black, new Vector3(0.5493117f, 20, 0.2241106f), Quaternion.identity) as GameObject;
	 		Black.rigidbody.constraints = RigidbodyConstraints.None;
			Black.name = "Black";	 	 
	 		scx.blackinst = false;	
	 	}
	//NEXT TURN!!! 
	theTurn();
	 	}
	 
}

/// <summary>
/// Places the striker at the seat for the current turn, resets launched, chooses human or AI
/// control, and shows the slider and button only for human turns.
/// </summary>
public virtual void theTurn(){
	//for 4 players
	if (maxplayers == 4)
		{
			// Seat 1 is always human; there is no player1ishuman flag.
			if (turn == 1)
			{
				cams.transform.localRotation = Quaternion.identity;
				launched = false;
				playerIsPlaying = true;
				
				rightArrow.guiTexture.enabled = true;
				leftArrow.guiTexture.enabled = true;
				
				this.transform.position = pos1.transform.position;
				this.transform.rotation = pos1.transform.rotation;	
						
				GameObject[] pieces = GameObject.FindGameObjectsWithTag("Pieces");
				foreach(GameObject obj in pieces){	
				//reference for every single pieces
	     			// Turns each piece to the seat's yaw: 0, -90, -180 or 90.
	     			obj.transform.rotation = Quaternion.Euler(0, 0, 0);	
	 			}
	 			//going around the array
			
			}	
			if (turn == 2)
			{
				cams.transform.localRotation = Quaternion.identity;
				
				this.transform.position =  pos2.transform.position;
				this.transform.rotation = pos2.transform.rotation;
				
				// launched is cleared before AI() starts, and AI() sets it again after its shot.
				launched = false;
				//if human play
				if (player2ishuman)
				{
					playerIsPlaying = true;
					rightArrow.guiTexture.enabled = true;
					leftArrow.guiTexture.enabled = true;
				}
				else	//if AI
				{
					playerIsPlaying = false;
					rightArrow.guiTexture.enabled = false;
					leftArrow.guiTexture.enabled = false;
				}	
				
				if (player2ishuman == false)
				{
					GameObject[] pieces = GameObject.FindGameObjectsWithTag("Pieces");
					foreach(GameObject obj in pieces){	
				//reference for every single pieces
	     				obj.transform.rotation = Quaternion.Euler(0, -90, 0);
	 				}
	 				//going around the array
					StartCoroutine(AI());
				}
			
				
			}	
			if (turn == 3)
			{
				launched = false;
				cams.transform.localRotation = Quaternion.identity;
					
				this.transform.position = pos3.transform.position;
				this.transform.rotation = pos3.transform.rotation;
				
				if (player3ishuman == false)
				{
					playerIsPlaying = false;
					rightArrow.guiTexture.enabled = false;
					leftArrow.guiTexture.enabled = false;
					
				GameObject[] pieces = GameObject.FindGameObjectsWithTag("Pieces");
				foreach(GameObject obj in pieces){	
				//reference for every single pieces
	     			obj.transform.rotation = Quaternion.Euler(0, -180, 0);
	 			}
	 			//going around the array
					
					StartCoroutine(AI());
				}
				else if (player3ishuman)
				{
					playerIsPlaying = true;
					rightArrow.guiTexture.enabled = true;
					leftArrow.guiTexture.enabled = true;
				}
				
				
			}
			if (turn == 4)
			{
				launched = false;
				cams.transform.localRotation = Quaternion.identity;

				
				this.transform.position = pos4.transform.position;
				this.transform.rotation = pos4.transform.rotation;
				
				if (player4ishuman == false)
				{
					playerIsPlaying = false;
					rightArrow.guiTexture.enabled = false;
					leftArrow.guiTexture.enabled = false;
					
						GameObject[] pieces = GameObject.FindGameObjectsWithTag("Pieces");
				foreach(GameObject obj in pieces){	
				//reference for every single pieces
	     			obj.transform.rotation = Quaternion.Euler(0, 90, 0);
	     			//rotating the pieces toward the other hole
	 			}
					
					StartCoroutine(AI());
				}
				else if (player4ishuman)
				{
					playerIsPlaying = true;
					rightArrow.guiTexture.enabled = true;
					leftArrow.guiTexture.enabled = true;
				}
			}
			
		}
	//2 PLAYERS
	 if (maxplayers == 2)
	{
		if (turn == 1)		
		{
			cams.transform.localRotation = Quaternion.identity;
			launched = false;
			playerIsPlaying = true;
			
			rightArrow.guiTexture.enabled = true;
			leftArrow.guiTexture.enabled = true;
				
			this.transform.position = pos1.transform.position;
			this.transform.rotation = pos1.transform.rotation;
				
				GameObject[] pieces = GameObject.FindGameObjectsWithTag("Pieces");
				foreach(GameObject obj in pieces){	
				//reference for every single pieces
	     			obj.transform.rotation = Quaternion.Euler(0, 0, 0);	
	 			}
	 			//going around the array
				}
				
			
		else if (turn == 2)		
		{
			launched = false;
			cams.transform.localRotation = Quaternion.identity;
			
			// In a two-player game the second player uses pos3, across the board from pos1.
			this.transform.position = pos3.transform.position;
			this.transform.rotation = pos3.transform.rotation;
			
			
			if (player2ishuman == false)
				{
					playerIsPlaying = false;
					rightArrow.guiTexture.enabled = false;
					leftArrow.guiTexture.enabled = false;
					
					GameObject[] pieces = GameObject.FindGameObjectsWithTag("Pieces");
				foreach(GameObject obj in pieces){	
				//reference for every single pieces
	     			obj.transform.rotation = Quaternion.Euler(0, -180, 0);
	 			}
	 			//going around the array
					
					StartCoroutine(AI());
				}
				else if (player2ishuman)
				{
					playerIsPlaying = true;
					rightArrow.guiTexture.enabled = true;
					leftArrow.guiTexture.enabled = true;
				}
			}	
			
				
		}
	// Runs after the seat setup, so the slider and button follow the playerIsPlaying value just
	// chosen.
	if (playerIsPlaying)
		{
			//shows slider and shooting button for touchless games
			slider.SetActiveRecursively(true);
			shootButton.SetActiveRecursively(true);
		}
		else 
		{
			//if its not the player turn hides the buttons
			slider.SetActiveRecursively(false);
			shootButton.SetActiveRecursively(false);
		}
}
//AI

//this makes the AI follow calculations like wait and other...
public virtual IEnumerator AI(){
	//getting all the pieces from the board, and also the closest of them to the player.
	//waits a second and a half so people dont feel like its robotic
	yield return new WaitForSeconds (1.5f);
	// Recorded after the wait, so a foul on an AI shot brings the turn back to this seat before it
	// advances.
	lastturn = turn;
	
	// If a human took control during the wait, no shot is taken, but launched is still set at the
	// end.
	if (playerIsPlaying == false)
		{
			//the AI is going around every game object check the distance between the pieces and the holes,
			//then if its not closer to that hole check other holes.
			float diff = 0;
		        GameObject closest = null;
		        float distance = Mathf.Infinity;
		        GameObject hole = null;
		        GameObject[] targets = GameObject.FindGameObjectsWithTag("Pieces");
		        // Each piece is scored by the nearer of its two holes, and the piece with the
		        // smallest score becomes closest. On turn 1 both distances stay 0.
		        foreach (GameObject obj in targets)
		        {
		        float diff1 = 0;
		        float diff2 = 0;
		        
		        if (turn == 2)
		        {
    			            if (maxplayers == 4)
    			            {
    			                    diff1 = Vector3.Distance(obj.transform.position, hole2.transform.position);
    			                    diff2 = Vector3.Distance(obj.transform.position, hole3.transform.position);
    			            }
    			            else
    			            {
    			                    diff1 = Vector3.Distance(obj.transform.position, hole3.transform.position);
    			                    diff2 = Vector3.Distance(obj.transform.position, hole4.transform.position);
    			            }
		        }
		        
		        if (turn == 3)
		        {
    				diff1 = Vector3.Distance(obj.transform.position, hole3.transform.position);
    				diff2 = Vector3.Distance(obj.transform.position, hole4.transform.position);
		        }
		        if (turn == 4)
		        {
    				diff1 = Vector3.Distance(obj.transform.position, hole4.transform.position);
    				diff2 = Vector3.Distance(obj.transform.position, hole1.transform.position);
		        }
		        //check where the difference of distances 
		        if (diff1 < diff2)
		        {
		                diff = diff1;
    			            if (turn == 2)
    			            {
    			                    if (maxplayers == 4)
    			                    {
    			                            hole = hole2;
    			                            theHole = 2;
    			                    }
    			                    else 
    			                    {
	    			                        hole = hole3;
		    			                    theHole = 3;
    			                    }
    			            }
    			            else if ( turn == 3)
    			            {
	    			                hole = hole3;
		    			                theHole = 3;
    			            }
    			            else if (turn == 4)
    			            {
	    			                hole = hole4;
		    			                theHole = 4;
    			            }
    			            else
    			            {
    			                hole = hole1;
    			                theHole = 1;
    			            }
    			        }
		        else if (diff1 > diff2)
		        {
		                diff = diff2;
    			            if (turn == 2)
    			            {
	    			                if (maxplayers == 4)
    			                    {
    			                        hole = hole3;
	    			                    theHole = 3;
    			                    }
    			                    else
    			                    {
    			                        hole = hole4;
	    			                    theHole = 4;
    			                    }
    			            }
    			            else if (turn == 3)
    			            {
    			                hole = hole4;
	    			                theHole = 4;
    			            }
    			            else if (turn == 4)
    			            {
    			                hole = hole1;
    			                theHole = 1;
    			            }
    			            else
    			            {
    			                hole = hole2;
    			                theHole = 2;
    			            }
    			        }
		        float curDistance = diff;
		        // if close hit 
		        if (curDistance < distance)
		                {
		                    closest = obj;
		                    distance = curDistance;
		                }
			}
			      
			// The line from the chosen piece toward its hole is the direction the piece should
			// travel.
			Vector3 direction = hole.transform.position - closest.transform.position;
			
				float Ox = 0; 
				float Oy = 0; 
				float angle = 0;
				float holeAngle = 0;
				Vector3 holetodice;
				Vector3 DicePoint;
				Vector3 diceDirection;
				float angleDice;
				float Dox = 0; 
				float Doy = 0;
				float dist = 0;
			if (turn == 2)
			{
			if (maxplayers == 4)
				{
				//getting the direction of the hole towards the closest game object, then hitting towards it.
				distance = Vector3.Distance(this.transform.position, hole.transform.position);
				if (theHole == 2)
				{
				holetodice =  hole.transform.position - this.transform.position;
				angle = Vector3.Angle( direction, Vector3.forward );
				holeAngle = Vector3.Angle( holetodice, Vector3.forward );
				// Offsets the aim point from the piece by 1.65 units, split by the piece-to-hole
				// angle. The sign swap depends on which side of that line the hole lies, seen from
				// the striker.
				Ox = Mathf.Sin(angle * Mathf.Deg2Rad) * 1.65f;
				Oy = Mathf.Cos(angle * Mathf.Deg2Rad) * 1.65f;
				if (holeAngle < angle)
					{
						Oy = -Oy;
					}
					else
					{
						Ox = -Ox;
					}
					
				DicePoint.y = 0.1599993f;
				DicePoint.x = closest.transform.position.x + Ox;
				DicePoint.z = closest.transform.position.z - Oy;
				
				diceDirection = DicePoint - closest.transform.position;
				angleDice = Vector3.Angle( diceDirection, Vector3.forward );
				// Pushes the aim point a further 2.5 units, so the striker is sent to a spot just
				// off the piece rather than at its centre.
				Dox = Mathf.Cos(angleDice * Mathf.Deg2Rad) * 2.5f;	
				Doy = Mathf.Sin(angleDice * Mathf.Deg2Rad) * 2.5f;	
				if (holeAngle < angle)
					{
						Dox = -Dox;
					}
					else
					{
						Doy = -Doy;
					}
				DicePoint.x = DicePoint.x + Dox;
				DicePoint.z = DicePoint.z + Doy;
				
				// The marker exists only for this frame. It is placed to read the aim point and is
				// destroyed right after the velocity is set.
				GameObject Hitthis = Instantiate (pointofhit, DicePoint, this.transform.rotation) as GameObject;
				
				diceDirection = Hitthis.transform.position - this.transform.position;
				
				dist = Vector3.Distance(this.transform.position, closest.transform.position);
    				float shootangle = Vector3.Angle( diceDirection, Vector3.left );
    				if (shootangle < 90)
    				{
                                // Speed grows with the total path. For example, striker-to-piece
                                // 10 plus 30 gives 40, and 40 × 0.55 = 22.
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 0.55f;

    				
    				}
    				else
    				{	diceDirection.x = diceDirection.x * 0.2f;
    				    	diceDirection.z = diceDirection.z * -1;
    				    	
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 1.2f;

    				}
    					
				Destroy(Hitthis);
    				}
				else if (theHole == 3)
				{
				holetodice =  hole.transform.position - this.transform.position;
				angle = Vector3.Angle( direction, Vector3.back );
				holeAngle = Vector3.Angle( holetodice, Vector3.back );
				Ox = Mathf.Sin(angle * Mathf.Deg2Rad) * 1.65f;
				Oy = Mathf.Cos(angle * Mathf.Deg2Rad) * 1.65f;
				if (holeAngle < angle)
					{
						Oy = -Oy;
					}
					else
					{
						Ox = -Ox;
					}
				DicePoint.y = 0.1599993f;
				DicePoint.x = closest.transform.position.x + Ox;
				DicePoint.z = closest.transform.position.z - Oy;
				
				diceDirection = DicePoint - closest.transform.position;
				angleDice = Vector3.Angle( diceDirection, Vector3.back );
				Dox = Mathf.Cos(angleDice * Mathf.Deg2Rad) * 2.5f;	
				Doy = Mathf.Sin(angleDice * Mathf.Deg2Rad) * 2.5f;	
				if (holeAngle < angle)
					{
						Doy = -Doy;
					}
					else
					{
						Dox = -Dox;
					}
				DicePoint.x = DicePoint.x + Dox;
				DicePoint.z = DicePoint.z + Doy;
				
				GameObject Hitthis = Instantiate (pointofhit, DicePoint, this.transform.rotation) as GameObject;
				
				diceDirection = Hitthis.transform.position - this.transform.position;
				
				dist = Vector3.Distance(this.transform.position, closest.transform.position);
    				float shootangle = Vector3.Angle( diceDirection, Vector3.left );
    				if (shootangle < 90)
    				{
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 0.65f;

    				
    				}
    				else
    				{
    				    diceDirection.x = diceDirection.x * 0.2f;
    				    	diceDirection.z = diceDirection.z * -1;
    				    	
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 1.2f;

    				}
    					
				Destroy(Hitthis);
    			}
			}
			else
			{
				if (theHole == 3)
			{
				holetodice =  hole.transform.position - this.transform.position;
				angle = Vector3.Angle( direction, Vector3.left );
				holeAngle = Vector3.Angle( holetodice, Vector3.left );
				Ox = Mathf.Sin(angle * Mathf.Deg2Rad) * 1.65f;
				Oy = Mathf.Cos(angle * Mathf.Deg2Rad) * 1.65f;
				if (holeAngle < angle)
					{
						Ox = -Ox;
					}
				DicePoint.y = 0.1599993f;
				DicePoint.x = closest.transform.position.x + Ox;
				DicePoint.z = closest.transform.position.z - Oy;
				
				diceDirection = DicePoint - closest.transform.position;
				angleDice = Vector3.Angle( diceDirection, Vector3.left );
				Dox = Mathf.Cos(angleDice * Mathf.Deg2Rad) * 2.5f;	
				Doy = Mathf.Sin(angleDice * Mathf.Deg2Rad) * 2.5f;	
				if (holeAngle < angle)
					{
						Dox = -Dox;
						Doy = -Doy;
					}
					else
					{
						Doy = -Doy;
						Dox = -Dox;					}
				DicePoint.x = DicePoint.x + Dox;
				DicePoint.z = DicePoint.z + Doy;
				
				GameObject Hitthis = Instantiate (pointofhit, DicePoint, this.transform.rotation) as GameObject;
				diceDirection = Hitthis.transform.position - this.transform.position;
				
				dist = Vector3.Distance(this.transform.position, closest.transform.position);
    				float shootangle = Vector3.Angle( diceDirection, Vector3.back );
    				if (shootangle < 90)
    				{
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 0.8f;

    				
    				}
    				else
    				{
    				    diceDirection.z = diceDirection.z * 0.2f;
    				    diceDirection.x = diceDirection.x * -1;
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 1.2f;

    				}
    					
				Destroy(Hitthis);
    				}
			else if (theHole == 4)
			{
				holetodice =  hole.transform.position - this.transform.position;
				angle = Vector3.Angle( direction, Vector3.right );
				holeAngle = Vector3.Angle( holetodice, Vector3.right );
				Ox = Mathf.Sin(angle * Mathf.Deg2Rad) * 1.65f;
				Oy = Mathf.Cos(angle * Mathf.Deg2Rad) * 1.65f;
				if (holeAngle < angle)
					{
						Oy = -Oy;
					}
					else
					{
						Ox = -Ox;
					}
				DicePoint.y = 0.1599993f;
				DicePoint.x = closest.transform.position.x + Ox;
				DicePoint.z = closest.transform.position.z - Oy;
				
				diceDirection = DicePoint - closest.transform.position;
				angleDice = Vector3.Angle( diceDirection, Vector3.right );
				Dox = Mathf.Cos(angleDice * Mathf.Deg2Rad) * 2.5f;	
				Doy = Mathf.Sin(angleDice * Mathf.Deg2Rad) * 2.5f;	
				if (holeAngle < angle)
					{
						DicePoint.x = DicePoint.x + Dox;
						Doy = -Doy;
					}
					else
					{
						Doy = -Doy;
						DicePoint.x = DicePoint.x + Dox;
					}
				
				DicePoint.z = DicePoint.z + Doy;
				
				GameObject Hitthis = Instantiate (pointofhit, DicePoint, this.transform.rotation) as GameObject;
				diceDirection = Hitthis.transform.position - this.transform.position;
				
				dist = Vector3.Distance(this.transform.position, closest.transform.position);
    				float shootangle = Vector3.Angle( diceDirection, Vector3.back );
    				if (shootangle < 90)
    				{
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 0.8f;

    				
    				}
    				else
    				{
    				    diceDirection.z = diceDirection.z * 0.2f;
    				    diceDirection.x = diceDirection.x * -1;
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 1.2f;

    				}
    					
				Destroy(Hitthis);
    				}
			}
			}
			else if (turn == 3)
			{
				if (theHole == 3)
			{
				holetodice =  hole.transform.position - this.transform.position;
				angle = Vector3.Angle( direction, Vector3.left );
				holeAngle = Vector3.Angle( holetodice, Vector3.left );
				Ox = Mathf.Sin(angle * Mathf.Deg2Rad) * 1.65f;
				Oy = Mathf.Cos(angle * Mathf.Deg2Rad) * 1.65f;
				if (holeAngle < angle)
					{
						Ox = -Ox;
					}
				DicePoint.y = 0.1599993f;
				DicePoint.x = closest.transform.position.x + Ox;
				DicePoint.z = closest.transform.position.z - Oy;
				
				diceDirection = DicePoint - closest.transform.position;
				angleDice = Vector3.Angle( diceDirection, Vector3.left );
				Dox = Mathf.Cos(angleDice * Mathf.Deg2Rad) * 2.5f;	
				Doy = Mathf.Sin(angleDice * Mathf.Deg2Rad) * 2.5f;	
				if (holeAngle < angle)
					{
						Dox = -Dox;
						Doy = -Doy;
					}
					else
					{
						Doy = -Doy;
						Dox = -Dox;					}
				DicePoint.x = DicePoint.x + Dox;
				DicePoint.z = DicePoint.z + Doy;
				
				GameObject Hitthis = Instantiate (pointofhit, DicePoint, this.transform.rotation) as GameObject;
				diceDirection = Hitthis.transform.position - this.transform.position;
				
				dist = Vector3.Distance(this.transform.position, closest.transform.position);
    				float shootangle = Vector3.Angle( diceDirection, Vector3.back );
    				if (shootangle < 90)
    				{
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 0.8f;

    				
    				}
    				else
    				{
    				    diceDirection.z = diceDirection.z * 0.2f;
    				    diceDirection.x = diceDirection.x * -1;
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 1.2f;

    				}
    					
				Destroy(Hitthis);
    				}
			else if (theHole == 4)
			{
				holetodice =  hole.transform.position - this.transform.position;
				angle = Vector3.Angle( direction, Vector3.right );
				holeAngle = Vector3.Angle( holetodice, Vector3.right );
				Ox = Mathf.Sin(angle * Mathf.Deg2Rad) * 1.65f;
				Oy = Mathf.Cos(angle * Mathf.Deg2Rad) * 1.65f;
				if (holeAngle < angle)
					{
						Oy = -Oy;
					}
					else
					{
						Ox = -Ox;
					}
				DicePoint.y = 0.1599993f;
				DicePoint.x = closest.transform.position.x + Ox;
				DicePoint.z = closest.transform.position.z - Oy;
				
				diceDirection = DicePoint - closest.transform.position;
				angleDice = Vector3.Angle( diceDirection, Vector3.right );
				Dox = Mathf.Cos(angleDice * Mathf.Deg2Rad) * 2.5f;	
				Doy = Mathf.Sin(angleDice * Mathf.Deg2Rad) * 2.5f;	
				if (holeAngle < angle)
					{
						DicePoint.x = DicePoint.x + Dox;
						Doy = -Doy;
					}
					else
					{
						Doy = -Doy;
						DicePoint.x = DicePoint.x + Dox;
					}
				
				DicePoint.z = DicePoint.z + Doy;
				
				GameObject Hitthis = Instantiate (pointofhit, DicePoint, this.transform.rotation) as GameObject;
				diceDirection = Hitthis.transform.position - this.transform.position;
				
				dist = Vector3.Distance(this.transform.position, closest.transform.position);
    				float shootangle = Vector3.Angle( diceDirection, Vector3.back );
    				if (shootangle < 90)
    				{
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 0.8f;

    				
    				}
    				else
    				{
    				    diceDirection.z = diceDirection.z * 0.2f;
    				    diceDirection.x = diceDirection.x * -1;
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 1.2f;

    				}
    					
				Destroy(Hitthis);
    				}
			}
			else if (turn == 4)
			{
				//this works with the hole
				if (theHole == 4)
			{
				holetodice =  hole.transform.position - this.transform.position;
				angle = Vector3.Angle( direction, Vector3.back );
				holeAngle = Vector3.Angle( holetodice, Vector3.back );
				Ox = Mathf.Sin(angle * Mathf.Deg2Rad) * 1.65f;
				Oy = Mathf.Cos(angle * Mathf.Deg2Rad) * 1.65f;
				if (holeAngle < angle)
					{
						Oy = -Oy;
					}
					else
					{
						Ox = -Ox;
					}
				DicePoint.y = 0.1599993f;
				DicePoint.x = closest.transform.position.x + Ox;
				// For seat 4 the first offset is added on z, where the other seats subtract it.
				DicePoint.z = closest.transform.position.z + Oy;
				
				diceDirection = DicePoint - closest.transform.position;
				angleDice = Vector3.Angle( diceDirection, Vector3.back );
				Dox = Mathf.Cos(angleDice * Mathf.Deg2Rad) * 2.5f;	
				Doy = Mathf.Sin(angleDice * Mathf.Deg2Rad) * 2.5f;	
				if (holeAngle < angle)
					{
						Doy = -Doy;
					}
					else
					{
						Dox = -Dox;
					}
				DicePoint.x = DicePoint.x + Dox;
				DicePoint.z = DicePoint.z + Doy;
				
				GameObject Hitthis = Instantiate (pointofhit, DicePoint, this.transform.rotation) as GameObject;
				
				diceDirection = Hitthis.transform.position - this.transform.position;
				
				dist = Vector3.Distance(this.transform.position, closest.transform.position);
    				float shootangle = Vector3.Angle( diceDirection, Vector3.right );
    				if (shootangle < 90)
    				{
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 0.85f;

    				
    				}
    				else
    				{	diceDirection.x = diceDirection.x * 0.2f;
    				    	diceDirection.z = diceDirection.z * -1;
    				    	
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 1.2f;

    				}
    					
				Destroy(Hitthis);
    				}
				else if (theHole == 1)
				{	
				holetodice =  hole.transform.position - this.transform.position;
				angle = Vector3.Angle( direction, Vector3.forward );
				holeAngle = Vector3.Angle( holetodice, Vector3.forward );
				Ox = Mathf.Sin(angle * Mathf.Deg2Rad) * 1.65f;
				Oy = Mathf.Cos(angle * Mathf.Deg2Rad) * 1.65f;
				if (holeAngle < angle)
					{
						Ox = -Ox;
					}
					else
					{
						Oy = -Oy;
					}
					
				DicePoint.y = 0.1599993f;
				DicePoint.x = closest.transform.position.x + Ox;
				DicePoint.z = closest.transform.position.z + Oy;
				
				diceDirection = DicePoint - closest.transform.position;
				angleDice = Vector3.Angle( diceDirection, Vector3.forward );
				Dox = Mathf.Cos(angleDice * Mathf.Deg2Rad) * 2.5f;	
				Doy = Mathf.Sin(angleDice * Mathf.Deg2Rad) * 2.5f;	
				if (holeAngle < angle)
					{
						Dox = -Dox;
					}
					else
					{
						Doy = -Doy;
					}
				DicePoint.x = DicePoint.x + Dox;
				DicePoint.z = DicePoint.z + Doy;
				
				GameObject Hitthis = Instantiate (pointofhit, DicePoint, this.transform.rotation) as GameObject;
				
				diceDirection = Hitthis.transform.position - this.transform.position;
				
				dist = Vector3.Distance(this.transform.position, closest.transform.position);
    				float shootangle = Vector3.Angle( diceDirection, Vector3.right );
    				if (shootangle < 90)
    				{
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance) * 0.85f;

    				
    				}
    				else
    				{	diceDirection.x = diceDirection.x * 0.2f;
    				    	diceDirection.z = diceDirection.z * -1;
    				    	
                                // This branch has no speed factor, so it shoots at the full (dist
                                // + distance).
                                this.rigidbody.velocity = diceDirection.normalized * (dist + distance);

    				}
    					
				Destroy(Hitthis);
    				
				}
			}
		}
		
		// Set whether or not a branch fired, so again() waits for the board to settle and then
		// passes the turn.
		launched = true;
		
	
}
//softer bounce off the sides of the board
public virtual void OnTriggerEnter(Collider collision){
	//trigger to delay the colliders, so that the pieces dont hit violently those surfaces.
	
	if (collision.gameObject.tag == "board")
		{
			this.audio.Play();
			// Half the velocity is taken before it is changed, so the reflected part comes from
			// the incoming speed.
			speed = this.gameObject.rigidbody.velocity * 0.5f;
			// All four turn branches do the same thing, so the bounce does not depend on whose
			// turn it is.
			if (turn == 1)
			{
				if (collision.gameObject.name == "Side1" || collision.gameObject.name == "Side3")
					{
						this.gameObject.rigidbody.velocity = new Vector3(-speed.x, this.gameObject.rigidbody.velocity.y, this.gameObject.rigidbody.velocity.z );
						
					}
				if (collision.gameObject.name == "Side2" || collision.gameObject.name == "Side4")
					{
						this.gameObject.rigidbody.velocity = new Vector3(this.gameObject.rigidbody.velocity.x, this.gameObject.rigidbody.velocity.y, -speed.z);
					}
			}
			if (turn == 2)
			{
				if (collision.gameObject.name == "Side1" || collision.gameObject.name == "Side3")
					{
						this.gameObject.rigidbody.velocity = new Vector3(-speed.x, this.gameObject.rigidbody.velocity.y, this.gameObject.rigidbody.velocity.z );
					
					}
				if (collision.gameObject.name == "Side2" || collision.gameObject.name == "Side4")
					{
						this.gameObject.rigidbody.velocity = new Vector3(this.gameObject.rigidbody.velocity.x, this.gameObject.rigidbody.velocity.y, -speed.z);
					}
			}
			if (turn == 3)
			{
				if (collision.gameObject.name == "Side1" || collision.gameObject.name == "Side3")
					{
						this.gameObject.rigidbody.velocity = new Vector3(-speed.x, this.gameObject.rigidbody.velocity.y, this.gameObject.rigidbody.velocity.z );	
					
					}
				if (collision.gameObject.name == "Side2" || collision.gameObject.name == "Side4")
					{
						this.gameObject.rigidbody.velocity = new Vector3(this.gameObject.rigidbody.velocity.x, this.gameObject.rigidbody.velocity.y, -speed.z);
					}
			}
			if (turn == 4)
			{
				if (collision.gameObject.name == "Side1" || collision.gameObject.name == "Side3")
					{
						this.gameObject.rigidbody.velocity = new Vector3(-speed.x, this.gameObject.rigidbody.velocity.y, this.gameObject.rigidbody.velocity.z );	
						
					}
				if (collision.gameObject.name == "Side2" || collision.gameObject.name == "Side4")
					{
						this.gameObject.rigidbody.velocity = new Vector3(this.gameObject.rigidbody.velocity.x, this.gameObject.rigidbody.velocity.y, -speed.z);
					}
			}
		}
			
	
	
}

/// <summary>
/// While the striker stays inside a side trigger, it is moved 0.1 units per physics step away from
/// that side until it leaves.
/// </summary>
public virtual void OnTriggerStay(Collider collision){
	//trigger to delay the colliders, so that the pieces dont hit violently those surfaces.
	
	if (collision.gameObject.tag == "board")
		{
			if (collision.gameObject.name == "Side1")
				{
					this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x - 0.1f, this.gameObject.transform.position.y, this.gameObject.transform.position.z );
				}
			else if (collision.gameObject.name == "Side2")
			{
					this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z - 0.1f);
			}
			else if (collision.gameObject.name == "Side3")
			{
					this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x + 0.1f, this.gameObject.transform.position.y, this.gameObject.transform.position.z );
			}
			else if (collision.gameObject.name == "Side4")
			{
					this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x , this.gameObject.transform.position.y, this.gameObject.transform.position.z + 0.1f );
			}
		}
		
		

}
//making the pieces more powerfull when trigerring the other pieces.
public virtual void OnCollisionEnter(Collision collision){
	// Stores the striker velocity at first contact. OnCollisionStay() pushes with this value, not
	// with the current velocity.
	speeding = this.gameObject.rigidbody.velocity;	
}

public virtual void OnCollisionStay(Collision collision){
	//the more time the cue is on hitting distant the colliding rigibodies add up more and more force accordingly
	
	if (collision.gameObject.tag == "Pieces")
		{
			// One timer is shared for all pieces. After more than 1 s of contact, every physics
			// step adds 10 × the stored velocity to the touched piece.
			times += Time.deltaTime;
			if (times > 1)
				{
					collision.gameObject.rigidbody.AddForce(10 * speeding);
				}
		}
	
}

public virtual void OnCollisionExit(Collision collision){
	//when exiting the time is set to zero
	if (collision.gameObject.tag == "Pieces")
		{
			// Leaving any piece resets the shared timer, even if the striker is still touching
			// another piece.
			times = 0;
		}
}
}
