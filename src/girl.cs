using UnityEngine;

public class girl : MonoBehaviour {
	public static int play=0;
	// Use this for initialization
	void Start () {
		// Timeline from this object's start: animation at 2 s, play set to 1 at 3 s, object
		// destroyed at 6 s. The steps are chained by method-name strings.
		Invoke ("anima", 2);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void anima()
	{
		GetComponent<Animator> ().enabled = true;
		Invoke ("active", 1);
	}

	public void  destroyobj()
	{
		Destroy (gameObject);
	}
	public void active()
	{
		play = 1;
		Invoke ("destroyobj", 3);
	}
}
