using UnityEngine;
using UnityEngine.SceneManagement;
public class controls : MonoBehaviour {

	/// <summary>
	/// 0 means none chosen, then 1 tilt, 2 steering, 3 touch; static, so it survives loading scene
	/// "05".
	/// </summary>
	public static int choice;


	// Use this for initialization
	void Start () {
		// Reset each time this menu starts, before a new choice is made.
		choice = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void tilt()
	{
		choice = 1;
		SceneManager.LoadScene ("05");

	}
	public void steering()
	{
		choice = 2;
		SceneManager.LoadScene ("05");
	}
	public void touch()
	{
		choice = 3;
		SceneManager.LoadScene ("05");
	}
}
