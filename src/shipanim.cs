/*
 * Intro sequence: the Animator plays for seven seconds, then gameplay() shows the slope and girl
 * objects and switches cameras, and three seconds later water() destroys the water and land
 * objects.
 */
using UnityEngine;

public class shipanim : MonoBehaviour {
	public Transform ship;
	public Transform box1;
	public GameObject slope;
	public GameObject girl;
	public GameObject cameraa;
	public GameObject camera2;
    public GameObject water1;
    public GameObject land;
	// Use this for initialization
	void Start () {
		GetComponent<Animator> ().enabled = true;
		Invoke ("gameplay", 7);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void gameplay()
	{
		slope.SetActive (true);
		cameraa.SetActive (false);
		camera2.SetActive (true);
		girl.SetActive (true);
        Invoke("water", 3);
	}

    public void water()
    {
        Destroy(water1);
        Destroy(land);
    }
}
