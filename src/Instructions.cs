/*
 * Clicking this object loads the scene at build index 1.
 */
using UnityEngine;


[System.Serializable]
public class Instructions : MonoBehaviour {
 
void OnClick () 
{
	Application.LoadLevel(1);
}

}
