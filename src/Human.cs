using UnityEngine;
  
[System.Serializable]
 
 public class Human : MonoBehaviour {

 public GameObject Max;
	public UILabel MaxLabel;
	public UILabel HumanLabel;
	void Start()
	{
		// The label on this object is read here, but Main sets MaxLabel, so Update needs both to
		// have run first.
		HumanLabel = (UILabel)GetComponent(typeof(UILabel));
	}

void Main()
{
 	MaxLabel = (UILabel)Max.GetComponent(typeof(UILabel));
}
 
 
 
 
 
void Update () {
   
	
  // With two players, a human count of 3 or 4 is pulled back to 2 each frame.
  if(MaxLabel.text == "2") // if player number is two, human number can't be 3 or 4
	{	
		if(HumanLabel.text == "3" || HumanLabel.text == "4")
			HumanLabel.text = "2";

	}
	
	 

  
 }    
 }
