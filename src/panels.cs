/*
 * Pause menu handlers. onpause freezes time, sets the static pausevar that gameplay reads to hide
 * the steering wheel, and shows a StartApp ad. Resume, restart and menu all set timeScale back to
 * 1.
 */
using UnityEngine;
using StartApp;
using UnityEngine.SceneManagement;
public class panels : MonoBehaviour {
	public GameObject pausepanel;
	public static int pausevar;
	// Use this for initialization
	void Start () {
		pausevar = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void onpause()
	{
		LoadingAd.advar = 0;
		Time.timeScale = 0;
			pausevar = 1;
		pausepanel.SetActive (true);
		StartAppWrapper.showAd();
		StartAppWrapper.loadAd();

	}

	public void onresume()
	{
			Time.timeScale = 1;
			LoadingAd.advar = 1;
			pausepanel.SetActive (false);
			pausevar = 0;
	}

	public void onrestart()
	{
		// Cleared so the next scene's cars wait for the intro again before taking control.
		girl.play = 0;
			Time.timeScale = 1;
			pausevar = 0;
            LoadingAd.advar = 1;
			SceneManager.LoadScene(gameplay.sceneno);
	}
	
	public void onmenu()
	{
		girl.play = 0;
			Time.timeScale = 1;
			pausevar = 0;
            LoadingAd.advar = 1;
			SceneManager.LoadScene("01");
	}
}
