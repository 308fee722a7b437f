/*
 * Calls AdSupport at load to start ads, then set their position to middle and bottom.
 */
using UnityEngine;

public class AdsBootstrap : MonoBehaviour
{
	
	public void Awake () {
		AdSupport.StartAds ("YOUR_AD_APP_ID", false);
		AdSupport.SetPosition ("middle", "bottom");
	}
}
