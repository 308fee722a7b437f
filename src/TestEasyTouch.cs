using UnityEngine;
 
 
 [System.Serializable]
 public class TestEasyTouch : MonoBehaviour {
 
	public Vector2 touchFirst  ;
	public Vector2 touchEnd  ;
	
	public GameObject dice  ;
	
	public float sensitivity = 0.2f ;
	  public float zoom  = 1 ;
	  public Camera cam  ;
	// Use this for initialization
	void Start () {
		
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Logs each touch start position.
	/// </summary>
	void On_TouchStart(Gesture gesture) {
		
		
			Debug.Log("Touch ins"+gesture.position);
	}
	
	
	
	void On_DragStart(Gesture gesture) {
		
		// take the press position
		touchFirst = gesture.position ;
		
	}
	
	/// <summary>
	/// Same aim rotation as RotateCamera, without the slider check and with its own 3..40 height
	/// clamp on swipes.
	/// </summary>
	void On_Drag(Gesture gesture) {
	        // takes the end of the drag or swipe position
		touchEnd = gesture.position ;
		
		
		// calculate the distance of the swipe / drag
		float swipAngle = Vector2.Distance(touchEnd, touchFirst) ;
		
		// determine the direction left or right
		if(touchEnd.x < touchFirst.x)
			swipAngle = - swipAngle ;
				
		if(gesture.swipe == EasyTouch.SwipeType.Left || gesture.swipe == EasyTouch.SwipeType.Right)
		{
			dice.transform.Rotate(Vector3.up * (swipAngle) * sensitivity);
			
		}
		
		// Up swipe
		 if(gesture.swipe == EasyTouch.SwipeType.Up)
		 {
			// The step itself is clamped too, so one large swipe stops at 3.
			if(((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height > 3) // Is there a limit before the player get behind the collider ?
			((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = Mathf.Max(3, ((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height - (gesture.deltaPosition.y*zoom)) ;
			else
				((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = 3 ;
		 }
		 
		 // Down swipe
		  if(gesture.swipe == EasyTouch.SwipeType.Down)
		 {
			// Likewise clamped, so a swipe stops at 40.
			if(((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height < 40) // Is there a limit before the Camera cut the board and see outside the game ?
			((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = Mathf.Min(40, ((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height - (gesture.deltaPosition.y*zoom)) ;
			else
				((SmoothFollow)cam.GetComponent(typeof(SmoothFollow))).height = 40 ;
		 }
		 
		 touchFirst = touchEnd ;
	}
	
	
 }
