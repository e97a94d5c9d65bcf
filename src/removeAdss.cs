using UnityEngine;
using admob;
public class removeAdss : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Clears both tags so that no native banner is left in this scene.
		Admob.Instance ().removeNativeBanner ("small");
		Admob.Instance ().removeNativeBanner ("large");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
