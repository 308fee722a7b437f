/*
 * Drives the setup screen that comes before play. Start switches the EasyTouch component off.
 * OnClick copies the chosen player and human counts from two labels into EasyTouchDice. It then
 * switches touch back on, hides the setup widgets and shows the slider and shoot button.
 */
using UnityEngine;
 
 
 
 [System.Serializable]
 public class Setup : MonoBehaviour {
 
	
	public GameObject EasyTouched ;
		public EasyTouch thetouch ;
	
 public GameObject background ;
 public GameObject Human_List ;
  public GameObject Max_List ;
  public GameObject start ;
 
  public UILabel HumanNo ;
  public UILabel MaxNo ;
  
  public EasyTouchDice other ;
  
  public GameObject slider ;

  public GameObject shootButton;

	
void Start () 
{
	// Touch stays disabled until OnClick, so gestures on the setup screen do not reach the game
	// scripts.
	thetouch.enabled = false ;
}
  void OnClick () 
{
	
	
	// Defining the max number of players
	
	if(MaxNo.text=="2")
		other.maxplayers = 2 ;
	else if(MaxNo.text=="4")
		other.maxplayers = 4 ;

	// where are the human players
	
	if(HumanNo.text=="2")
	{
		// Human counts build on each other: "3" marks players 2 and 3 as human, and "4" marks
		// players 2 to 4. Any other text leaves every flag as it was.
		other.player2ishuman = true;
	}
	
	if(HumanNo.text=="3")
	{
		other.player2ishuman = true;
		other.player3ishuman = true;
	}
	
	if(HumanNo.text=="4")
	{
		other.player2ishuman = true;
		other.player3ishuman = true;
		other.player4ishuman = true;
	}
	
	  
	  
	  
	  	thetouch.enabled = true ;
	
		// Only the background uses active; the other widgets are toggled together with all their
		// children.
		background.active = false ;
	  Human_List.SetActiveRecursively(false) ;
	  Max_List.SetActiveRecursively(false) ;
	  start.SetActiveRecursively(false) ;
	  slider.SetActiveRecursively(true) ;
	  shootButton.SetActiveRecursively(true) ;
}
 
 void Main(){
  thetouch =(EasyTouch)EasyTouched.GetComponent(typeof(EasyTouch));
   }
 
 }
