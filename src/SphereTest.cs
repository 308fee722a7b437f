using UnityEngine;

[System.Serializable]
public class SphereTest : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Drags this object to the touch point projected 10 units in front of the camera.
	/// </summary>
	void On_Drag(Gesture gesture) {

		gameObject.transform.position = gesture.GetTouchToWordlPoint(10f);

	}
}
