/*
 * Each frame, copies the dice object's world position and rotation onto this object.
 */
using UnityEngine;


[System.Serializable]
public class FollowDice : MonoBehaviour {
	
	public GameObject dice ;
	
	public void Update () {
		
	transform.position = dice.transform.position;
	transform.rotation = dice.transform.rotation;
		
		}
}
