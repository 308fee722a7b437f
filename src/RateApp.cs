/*
 * Clicking this object opens the fixed store URL externally.
 */
using UnityEngine;
 
 
 
 [System.Serializable]
 public class RateApp : MonoBehaviour {
 
 void OnClick () {
	Application.OpenURL("https://store.example/app/board-game");
 }
}
