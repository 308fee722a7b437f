/*
 * Keeps four player scores and updates them when objects enter this trigger, crediting the player
 * that the dice's EasyTouchDice reports in lastturn. A dice entering costs that player 5 and
 * raises foul and blackinst. A piece plays a sound and scores 10 for Beige or 5 for Black, plus 50
 * if the red is pending (Redin). The piece named thered only arms that bonus. After every entry
 * all four labels are redrawn, and any non-dice object is destroyed.
 */
using UnityEngine;
 
 
 [System.Serializable]
 public class Points : MonoBehaviour {
 
 public int score1 ;
  public int score2 ;
   public int score3 ;
    public int score4 ;
		
		public bool Redin;
		
		public int redTurn;
		
		public GameObject Red;
	
	
 public GameObject Player1Label ;

  public GameObject Player2Label ;

 public GameObject Player3Label ;
 
  public GameObject Player4Label ;
  
  
  
  public int lastturn ;
  
  public GameObject black ;
  
  public bool blackinst ;
  
  public GameObject dice ;
  
  public bool foul ;
  

 void OnTriggerEnter(Collider collision){
	 
	EasyTouchDice other = (EasyTouchDice)dice.GetComponent(typeof(EasyTouchDice));
		
		lastturn = other.lastturn;
		
		if (collision.gameObject.tag == "dice") {
			
			
			// Only the player whose number matches lastturn is charged; a lastturn outside 1 to 4
			// changes no score but still sets both flags.
			if(other.lastturn==1)
			{
				score1 = score1 - 5 ;
			}
			
			if(other.lastturn==2)
			{
				score2 = score2 - 5 ;
			}
			
			if(other.lastturn==3)
			{
				score3 = score3 - 5 ;
			}
			
			if(other.lastturn==4)
			{
				score4 = score4 - 5 ;
			}
		
			
			blackinst = true ;
			foul = true ;

	}
	 
	 if (collision.gameObject.tag == "Pieces") {
		 
		 audio.Play () ;
		 
		EasyTouchDice other1 = (EasyTouchDice)dice.GetComponent(typeof(EasyTouchDice));
		
		lastturn = other1.lastturn;
		
		if(collision.gameObject.name == "Beige")
		{
		// For example, if lastturn is 2, Beige enters and Redin is true, score2 gains 10 here and
		// 50 below, 60 in total.
		if(other1.lastturn==1)
			{
				score1 = score1 + 10 ;
			}
			
			if(other1.lastturn==2)
			{
				score2 = score2 + 10 ;
			}
			
			if(other1.lastturn==3)
			{
				score3 = score3 + 10 ;
			}
			
			if(other1.lastturn==4)
			{
				score4 = score4 + 10 ;
			}
						
			// Clearing Redin means only the first scoring piece after the red collects the bonus.
			// Beige also destroys the Red object here; the Black branch does not.
			if(Redin)
			{

				if(other1.lastturn==1)
			{
				score1 = score1 + 50 ;
				Redin = false;
				Destroy(Red);
			}
			
			if(other1.lastturn==2)
			{
				score2 = score2 + 50;
				Redin = false;
				Destroy(Red);
			}
			
			if(other1.lastturn==3)
			{
				score3 = score3 + 50;
				Redin = false;
				Destroy(Red);
			}
			
			if(other1.lastturn==4)
			{
				score4 = score4 + 50;
				Redin = false;
				Destroy(Red);
			}
		}
		}
		
		if(collision.gameObject.name == "Black")
		{
			if(other1.lastturn==1)
			{
				score1 = score1 + 5 ;
			}
			
			if(other1.lastturn==2)
			{
				score2 = score2 + 5 ;
			}
			
			if(other1.lastturn==3)
			{
				score3 = score3 + 5 ;
			}
			
			if(other1.lastturn==4)
			{
				score4 = score4 + 5 ;
			}
			
			
			if(Redin)
			{

				if(other1.lastturn==1)
			{
				score1 = score1 + 50 ;
				Redin = false;
		
			}
			
			if(other1.lastturn==2)
			{
				score2 = score2 + 50;
				Redin = false;
	
			}
			
			if(other1.lastturn==3)
			{
				score3 = score3 + 50;
				Redin = false;
	
			}
			
			if(other1.lastturn==4)
			{
				score4 = score4 + 50;
				Redin = false;

			}
				
		}
		}
		
		
		// The red piece itself scores nothing; it arms the bonus and records in redTurn who
		// pocketed it.
		if(collision.gameObject.name == "thered") {
		Redin = true;
			redTurn = other1.lastturn;
		}
		
		// Subtract player from turn so that next collider get the points instead
		
		if (lastturn == other1.turn)
		other1.turn = other1.turn - 1;
			
		
		
	}

   // This runs for every entering object, so the labels also refresh after a dice foul; for
   // example, score1 of -5 shows "-5".
   UILabel label1 = (UILabel)Player1Label.GetComponent (typeof(UILabel));
	label1.text = "" + score1;
  	
  	  	 UILabel label2 = (UILabel)Player2Label.GetComponent (typeof(UILabel));
	label2.text = "" + score2 ;
  	 
  	  	 UILabel label3 = (UILabel)Player3Label.GetComponent (typeof(UILabel));
	label3.text = "" + score3 ;
  	  
  	  	 UILabel label4 = (UILabel)Player4Label.GetComponent (typeof(UILabel));
	label4.text = "" + score4 ;
  	
  	  // Every non-dice object is expected to carry collision_script, because its line is removed
  	  // before the object is destroyed.
  	  if (collision.gameObject.tag != "dice") {
  	  collision_script pieceScript = (collision_script)collision.gameObject.GetComponent(typeof(collision_script));
		pieceScript.destroyLine();
 	Destroy(collision.gameObject);}
  	}
  	
  	
  	/// <summary>
  	/// A double tap calls again() on the dice's EasyTouchDice, the same as in HoleTrigger.
  	/// </summary>
  	void On_DoubleTap(Gesture gesture) {
		EasyTouchDice other = (EasyTouchDice)dice.GetComponent(typeof(EasyTouchDice));
		other.again();
	}
 
 }
