/*
 * Moves the dice 9 units when a piece enters this trigger, under the same launched and
 * playerIsPlaying checks as ShiftLeft but with every direction reversed.
 */
using UnityEngine;
 
 
 
 
 
 [System.Serializable]
 public class ShiftRight : MonoBehaviour {
 public GameObject dice ;
 
 void OnTriggerEnter(Collider collision){
    if (collision.gameObject.tag == "Pieces")
    {
		
		EasyTouchDice other = (EasyTouchDice)dice.GetComponent(typeof(EasyTouchDice));
		
		// Four-player directions are turn 1 +x, 2 +z, 3 -x and 4 -z. A turn outside 1 to 4, or a
		// maxplayers other than 2 or 4, moves nothing.
		if(other.maxplayers==4)
		{
			if(!other.launched && other.playerIsPlaying)
			{
				if(other.turn==1)
				{
		
		Vector3 position = dice.transform.position;
		position.x += 9;
		dice.transform.position = position;
				}
				
				else if(other.turn==2)
				{
		
		Vector3 position = dice.transform.position;
		position.z += 9;
		dice.transform.position = position;
				}
				
				else if(other.turn==3)
				{
		
		Vector3 position = dice.transform.position;
		position.x -= 9;
		dice.transform.position = position;
				}
				
				else if(other.turn==4)
				{
		
		Vector3 position = dice.transform.position;
		position.z -= 9;
		dice.transform.position = position;
				}
			}
		}
		
		// 2 players
		
		else if(other.maxplayers==2)
		{
			// With two players, turn 1 goes +x and turn 2 goes -x; for example, a dice at x = 2 on
			// turn 2 ends at x = -7.
			if(!other.launched && other.playerIsPlaying)
			{
				if(other.turn==1)
				{
		
		Vector3 position = dice.transform.position;
		position.x += 9;
		dice.transform.position = position;
				}
				
				else if(other.turn==2)
				{
		
		Vector3 position = dice.transform.position;
		position.x -= 9;
		dice.transform.position = position;
				}
				
			}
		}
	
   
   
   }
 }
 }
