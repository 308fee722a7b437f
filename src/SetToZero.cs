using UnityEngine;

[System.Serializable]
public class SetToZero : MonoBehaviour {
	
	public UILabel script;
	// Use this for initialization
	void Start () {
	
		// The label is reset to "0" once on start.
		script = (UILabel)GetComponent(typeof(UILabel));
		script.text = "0"; 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
