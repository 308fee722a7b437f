/*
 * Clicking this object loads the scene at build index 2.
 */
using UnityEngine;


[System.Serializable]
public class Play : MonoBehaviour {
 
void OnClick () 
{
	Application.LoadLevel(2);
}

}
