/*
 * Adjusts the physics constraints of the object named Dice and of objects tagged Pieces as they
 * pass through this trigger. On entry the constraints are freed, though the dice keeps its Y
 * rotation frozen. On exit their tilt is cleared, their height is pinned and vertical movement is
 * locked again. A double tap calls again() on the dice's EasyTouchDice.
 */
using UnityEngine;
  
 
 
[System.Serializable]
 public class HoleTrigger : MonoBehaviour {
 
 public GameObject dice ;
 
 
 private bool isIN ;
 
 void OnTriggerEnter(Collider collision){
	 
	 if (collision.gameObject.name == "Dice") {
		 collision.gameObject.rigidbody.constraints = RigidbodyConstraints.None;
		 // This replaces the value set on the line above, so the dice ends up with only Y rotation
		 // frozen.
		 collision.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeRotationY;
		 
 		isIN = true ;
		}
	  
	 if (collision.gameObject.tag == "Pieces"){
		 
		 collision.gameObject.rigidbody.constraints = RigidbodyConstraints.None;
	 }
   }
   
   
    void OnTriggerExit(Collider collision){
 
	 if (collision.gameObject.name == "Dice")
		 {
		// The x and z quaternion components are cleared in two separate write-backs, and each one
		// starts from the rotation the transform currently holds.
		Quaternion rotation = collision.gameObject.transform.rotation;
		rotation.x = 0;
		collision.gameObject.transform.rotation = rotation;
		rotation = collision.gameObject.transform.rotation;
		rotation.z = 0;
		collision.gameObject.transform.rotation = rotation;
		
		Vector3 position = collision.gameObject.transform.position;
		// This is the dice's fixed resting Y, which the FreezePositionY constraint below then
		// holds; pieces get their own height further down.
		position.y = 0.47f;
		collision.gameObject.transform.position = position;
		collision.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationY;
 		isIN = false ;
		}
	 
	 
	 if (collision.gameObject.tag == "Pieces"){
		Quaternion rotation = collision.gameObject.transform.rotation;
		rotation.x = 0;
		collision.gameObject.transform.rotation = rotation;
		rotation = collision.gameObject.transform.rotation;
		rotation.z = 0;
		collision.gameObject.transform.rotation = rotation;
		
		Vector3 position = collision.gameObject.transform.position;
		position.y = 0.6363317f;
		collision.gameObject.transform.position = position;
		collision.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezePositionY;

	 }
 }
 
 void On_DoubleTap(Gesture gesture) {
		EasyTouchDice other = (EasyTouchDice)dice.GetComponent(typeof(EasyTouchDice));
		other.again();
	}
 }
