/*
 * When a piece enters this trigger, moves the dice object 9 units, but only before launch and
 * while a player is playing. The axis and sign depend on the current turn and on whether
 * maxplayers is 2 or 4.
 */
using UnityEngine;
 
 
 
 
 
 [System.Serializable]
 public class ShiftLeft : MonoBehaviour {
 public GameObject dice ;
 
 void OnTriggerEnter(Collider collision){
	 
    if (collision.gameObject.tag == "Pieces")
    {
		
		EasyTouchDice other = (EasyTouchDice)dice.GetComponent(typeof(EasyTouchDice));
		
		// With four players the turns cycle through the axes: turn 1 moves -x, 2 moves -z, 3 moves
		// +x and 4 moves +z. Any other turn moves nothing.
		if(other.maxplayers==4)
		{
			if(!other.launched && other.playerIsPlaying)
			{
				if(other.turn==1)
				{
		
		Vector3 position = dice.transform.position;
		position.x -= 9;
		dice.transform.position = position;
				}
				
				else if(other.turn==2)
				{
		
		Vector3 position = dice.transform.position;
		position.z -= 9;
		dice.transform.position = position;
				}
				
				else if(other.turn==3)
				{
		
		Vector3 position = dice.transform.position;
		position.x += 9;
		dice.transform.position = position;
				}
				
				else if(other.turn==4)
				{
		
		Vector3 position = dice.transform.position;
		position.z += 9;
		dice.transform.position = position;
				}
			}
		}
		
		// 2 players
		
		else if(other.maxplayers==2)
		{
			// With two players only x is used, turn 1 going -x and turn 2 going +x. For example, a
			// dice at x = 2 on turn 1 ends at x = -7.
			if(!other.launched && other.playerIsPlaying)
			{
				if(other.turn==1)
				{
		
		Vector3 position = dice.transform.position;
		position.x -= 9;
		dice.transform.position = position;
				}
				
				else if(other.turn==2)
				{
		
		Vector3 position = dice.transform.position;
		position.x += 9;
		dice.transform.position = position;
				}
				
			}
		}
		
		
		
	}
	
   
   }
   
 
 }
