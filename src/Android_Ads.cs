/*
 * A component whose Start and Update methods both do nothing.
 */
using UnityEngine;

public class Android_Ads : MonoBehaviour {
	public void Start () {
				}
	public void Update () {
				}
}
