using UnityEngine;
using admob;
public class garageads : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Only the "large" banner is removed here, so any "small" banners stay on screen.
		Admob.Instance ().removeNativeBanner ("large");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
