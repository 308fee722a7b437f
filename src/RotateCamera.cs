using UnityEngine;
 
 
 [System.Serializable]
 public class RotateCamera : MonoBehaviour {
 
 
 
 
	//variable for an ontouch function
	public Vector2 touchFirst  ;
	public Vector2 touchEnd  ;
	
	//variable for the dice transform
	public GameObject dice  ;
	
	//variable to rotate around the Real Dice
	public GameObject therealdice  ;
 
	//variable for the sensistivity of the movement
	public float sensitivity = 0.2f ;
	//variable for zomming or getting out from the board
	public float zoom  = 1 ;
	//variable for the camera
	  public Camera cam  ;
	
	//variable for the settings of the camera follow
	//wants to see from an hieght or not 
	public GameObject height_target ;
	public GameObject normal_target ;
	
		 float xmaxright ;
		 
		 float xminright ;
		 
		 float ymax ;
		 
		 float ymin ;
		 
		 float xmaxleft ;
		 
		 float xminleft ;
		 
		 private bool move ;
		 
		 private float sliderminx ;
		 
		 private float slidermaxx ;
		 
		 private float sliderminy ;
		 
		 private float slidermaxy ;
		 
 	/// <summary>
 	/// Touch zones are scaled from a 480x320 layout to the current screen. Example: width 960 gives
 	/// xminright 800 and xmaxright 940.
 	/// </summary>
 	void Start () {
		
		
		xmaxright = Screen.width*470/480;
		xminright = Screen.width*400/480;
		ymax = Screen.height*85/320;
		ymin = Screen.height*10/320;
		xmaxleft = Screen.width*90/480;
		xminleft = Screen.width*10/480;
		
		sliderminx = Screen.width*85/100;
		slidermaxx = Screen.width;
		sliderminy = Screen.height*1/6 ;
		slidermaxy = Screen.height*4/6 ;
		
		
}

/// <summary>
/// Clamps SmoothFollow height each frame: at least 3, at most 40 on the normal target and 90 on the
/// height target.
/// </summary>
void Update () {
	
	// Limit the camera hight
	
	if(((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height <= 3)
	((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = 3;
		
	if(((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).target == normal_target.transform)
	if(((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height > 40)
	((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = 40;	

	if(((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).target == height_target.transform)
	if(((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height > 90)
	((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = 90;	
	
	}
 void On_DragStart(Gesture gesture) {
		
		// take the press position
		touchFirst = gesture.position ;
		
	}
	
	void On_Drag(Gesture gesture) {
	        
			//show the position of the swipe
		print (gesture.position); 
		
		// takes the end of the drag or swipe position
		touchEnd = gesture.position ;
		
		
		// calculate the distance of the swipe / drag
		float swipAngle = Vector2.Distance(touchEnd, touchFirst) ;
		
		// determine the direction left or right
		if(touchEnd.x < touchFirst.x)
			swipAngle = - swipAngle ;
				
		// Horizontal swipes rotate the dice about Y by signed drag length times sensitivity.
		// Example: 50 px left at 0.2 gives -10 degrees.
		if(gesture.swipe == EasyTouch.SwipeType.Left || gesture.swipe == EasyTouch.SwipeType.Right)
		{
			dice.transform.Rotate(Vector3.up * (swipAngle) * sensitivity);
			
		}
		
		// Up swipe
		 if(gesture.swipe == EasyTouch.SwipeType.Up)
		 {
			 	 
				// Swipes that start inside the slider area are ignored, so the slider doesn't also
				// zoom.
				if( gesture.position.x < slidermaxx && gesture.position.x > sliderminx && gesture.position.y > sliderminy && gesture.position.y < slidermaxy)
		   	  {}
			  else
			  	if(((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height > 3) // Is there a limit before the player get behind the collider ?
			((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = ((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height - (gesture.deltaPosition.y*zoom) ;
			  else
			  	((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = 3 ;
		 }
		 
		 // Down swipe
		  if(gesture.swipe == EasyTouch.SwipeType.Down)
		 {
			if( gesture.position.x < slidermaxx && gesture.position.x > sliderminx && gesture.position.y > sliderminy && gesture.position.y < slidermaxy)
		  	{}
			else  
				if(((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).target == normal_target.transform)
				{if(((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height < 40) 
			((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = ((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height - (gesture.deltaPosition.y*zoom) ;	
				}
			  else
			  	((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = ((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height - (gesture.deltaPosition.y*zoom) ;		
			  	
		 }
		 
		 // The drag origin is reset each frame, so the rotation follows per-frame movement rather
		 // than the total drag.
		 touchFirst = touchEnd ;
	}
	
	

	
	// change the camera target
		 	void On_DoubleTap(Gesture gesture) {
			
			// move is set by On_TouchStart. Double taps in the corner touch zones don't switch the
			// camera.
			if(!move)
		{
			if (((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).target == height_target.transform)
			{
				((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).target = normal_target.transform ;
				
				((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).distance = 15 ;
				
				((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = 8.5f ;
			}
			
			else if(((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).target == normal_target.transform)
			{	
				
				((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).target = height_target.transform ;
				
				((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).distance = 0 ;				
				
				((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = 70 ;	
			}
			
		}
		
	}
	
	/// <summary>
	/// Sets move true when the touch begins inside the right or left bottom zone.
	/// </summary>
	void On_TouchStart(Gesture gesture)
	{
		if(gesture.position.x > xminright && gesture.position.x < xmaxright && gesture.position.y > ymin && gesture.position.y < ymax )
		move = true;
		
		else if(gesture.position.x > xminleft && gesture.position.x < xmaxleft && gesture.position.y > ymin && gesture.position.y < ymax )
		move = true;
	
		else move = false ;

		
		
	}
	
	
	
	/// <summary>
	/// A two-finger double tap toggles usewaypoints on the real dice.
	/// </summary>
	void On_DoubleTap2Fingers(Gesture gesture)
	{
		EasyTouchDice other = (EasyTouchDice)therealdice.GetComponent(typeof(EasyTouchDice));
		
		if(other.usewaypoints)
			other.usewaypoints=false;
		else
			other.usewaypoints=true;
		
		
		
	}
	
 }
