/*
 * Shows two 280 by 80 native banner ads when this object starts, one at the top right and one at
 * the top left, both named "small".
 */
using UnityEngine;
using admob;
public class ShowAdss : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Admob.Instance().showNativeBannerRelative (new AdSize(280, 80), 
		                                           AdPosition.TOP_RIGHT, 0,
		                                           "ca-app-pub-0000000000000000/0000000000", "small");
		
		// This banner reuses the name "small", which is the name removeAdss passes to
		// removeNativeBanner.
		Admob.Instance().showNativeBannerRelative (new AdSize(280, 80), 
		                                           AdPosition.TOP_LEFT, 0,
		                                           "ca-app-pub-0000000000000000/0000000000", "small");
		

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
