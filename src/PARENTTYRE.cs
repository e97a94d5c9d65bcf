using UnityEngine;

public class PARENTTYRE : MonoBehaviour {

	public GameObject tyre;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the tyre's world rotation every frame, so tyre must be assigned.
		transform.rotation = tyre.transform.rotation;
	}
}
