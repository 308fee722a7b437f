/*
 * Every frame, sets a player label's effect colour to orange while EasyTouchDice's turn equals
 * turnToBe, and to black otherwise.
 */
using UnityEngine;
 
 
 
 [System.Serializable]
 public class WhichTurn : MonoBehaviour {
 
public GameObject dice ;
EasyTouchDice other ;

public int turnToBe ;

public GameObject player ;

	// Use this for initialization
	private UILabel label;
	void Start () {
	
	label = (UILabel)player.GetComponent(typeof(UILabel));
	
	
		
		// The component is fetched once in Start, so dice must already hold an EasyTouchDice by
		// then.
		other = (EasyTouchDice)dice.GetComponent(typeof(EasyTouchDice));
	}
	
	// Update is called once per frame
	void Update () {
	
		if(other.turn==turnToBe)
		{
			Color color = new Color();
			color.r = 1;
			color.g = 0.6f;
			color.b = 0;
			
			color.a = 1 ;
			
			label.effectColor = color;

		}
		
		else
		
			label.effectColor = Color.black ;
		
	}
}
