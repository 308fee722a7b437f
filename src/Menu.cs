 /*
  * Clicking this object loads the scene at build index 0.
  */
 using UnityEngine;
 
 
 
 [System.Serializable]
 public class Menu : MonoBehaviour {
 
 void OnClick () {
	Application.LoadLevel(0);
 }
}
