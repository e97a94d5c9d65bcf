/*
 * Drives one racer through a level, either the player or an opponent, told apart by its tag.
 * Control stays off until girl.play becomes 1. A car entering a trigger tagged "win" records its
 * timer and sets the static win flag. After that, every instance hides itself, freezes time,
 * compares playertime with opptime and shows the won or lost panel with ads. Start resets the
 * static race state, which would otherwise carry over from the last scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gameplay : MonoBehaviour {
    public Canvas can;
	public GameObject wonpanel;
	public GameObject losepanel;
    bool playOnce;
    /// <summary>
    /// Static, so the first car to finish ends the race for every instance.
    /// </summary>
    public static int win;
	public static int lose;
	public static int sceneno;
	public static float playertime = 200;
    public static float opptime = 200;
    public static int score;
	public static int pause;
	float min;
	float sec;
	/// <summary>
	/// Counts seconds since Start from Time.deltaTime, which is 0 while timeScale is 0, so paused
	/// time is not counted.
	/// </summary>
	float timer;
    Texture2D steering;
    int level;
    int advar;
    static bool once;
    bool canvasbool;
	// Use this for initialization
	void Start () {
        // Kept so Update can hide the wheel while pausevar is 1 and restore this same texture when
        // it returns to 0.
        steering = GetComponent<RCCCarControllerV2>().steeringWheelTexture;
        Time.timeScale = 1;
        once = false;
        canvasbool = false;
        losepanel.SetActive(false);
		wonpanel.SetActive (false);
        playOnce = false;
        GetComponent<RCCCarControllerV2>().canControl = false;
        sceneno = SceneManager.GetActiveScene().buildIndex;
        can.enabled = false;
		timer = 0;
		pause = 0;
        win = 0;
        score = 0;
        playertime = 200;
        opptime = 200;
        // A choice of 0 or 1 steers by accelerometer and 2 by the on-screen wheel; any other value
        // turns both off.
        GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = controls.choice <= 1;
        GetComponent<RCCCarControllerV2>().steeringWheelControl = controls.choice == 2;
    }
	
	// Update is called once per frame
	void Update () {
        if (panels.pausevar == 1)
        {
            GetComponent<RCCCarControllerV2>().steeringWheelTexture = null;
        }
        else if (panels.pausevar == 0)
        {
            GetComponent<RCCCarControllerV2>().steeringWheelTexture = steering;
        }
        // canvasbool lets this block run once, on the first frame that girl.play reads 1; only the
        // player-tagged car turns on the canvas.
        if ((girl.play == 1)&&(!canvasbool))
        {
                GetComponent<RCCCarControllerV2>().canControl = true;
                
            
                if (gameObject.tag == "player")
                {
                print("canvas");
                can.enabled = true;
                }
                canvasbool = true;
            
        }
        if (win == 1)
        {
            gameObject.SetActive(false);
            Time.timeScale = 0;
                // A car that has not finished keeps its starting 200, and ties go to the player.
                // Example: the opponent finishes at 80 while the player is still driving, so 200
                // <= 80 fails and the lose branch runs. If the player finishes first at 95, then
                // 95 <= 200 and the player wins.
                if (playertime <= opptime)
                {
                print("win");
                // Holds the highest build index won and only ever rises, so replaying an earlier
                // level keeps later unlocks.
                if (PlayerPrefs.GetInt("levels") < sceneno)
                {
                    PlayerPrefs.SetInt("levels", sceneno); 
                }
                    LoadingAd.advar = 0;
                    wonpanel.SetActive(true);
                // once is static, so only the first of the two cars makes the ad requests.
                if (!once)
                {

                    // A win tries Unity Ads first and falls back to Heyzap; a loss tries them in
                    // the opposite order. Both outcomes place the same two banners, small at top
                    // right and large at bottom left.
                    if (UnityEngine.Advertisements.Advertisement.IsReady())
                    {
                        UnityEngine.Advertisements.Advertisement.Show();
                        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_RIGHT,
                              0, "ADMOB_WIN_SMALL_UNIT_ID", "small");
                        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT,
                        0, "ADMOB_WIN_LARGE_UNIT_ID", "large");
                        once = true;
                        LoadingAd.advar = 1;
                    }
                    else
                    {
                        Heyzap.HZInterstitialAd.Show();
                        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_RIGHT,
                              0, "ADMOB_WIN_SMALL_UNIT_ID", "small");
                        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT,
                        0, "ADMOB_WIN_LARGE_UNIT_ID", "large");
                        once = true;
                        LoadingAd.advar = 1;
                    }


                }


            }
            else
            {
                LoadingAd.advar = 0;
                losepanel.SetActive(true);
                print("lose");
                if (!once)
                {
                    if (Heyzap.HZInterstitialAd.IsAvailable())
                    {
                        Heyzap.HZInterstitialAd.Show();
                        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_RIGHT,
                              0, "ADMOB_LOSE_SMALL_UNIT_ID", "small");
                        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT,
                        0, "ADMOB_LOSE_LARGE_UNIT_ID", "large");
                        once = true;
                        LoadingAd.advar = 1;
                    }
                    else
                    {
                        UnityEngine.Advertisements.Advertisement.Show();
                        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_RIGHT,
                              0, "ADMOB_LOSE_SMALL_UNIT_ID", "small");
                        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT,
                        0, "ADMOB_LOSE_LARGE_UNIT_ID", "large");
                        once = true;
                        LoadingAd.advar = 1;
                    }
                }
            }

        }
        timer += Time.deltaTime;
	}


public void complete()
{
		win = 1;
}

void OnTriggerEnter (Collider box)
{
		if (gameObject.tag == "player" && box.gameObject.tag == "win"&&(!playOnce)) {
			girl.play = 0;
			GetComponent<RCCCarControllerV2> ().canControl = false;
			// playOnce keeps the player's time and points from being recorded twice on a repeat
			// entry.
			playertime = timer;
        	// Integer math: scene 3 gives 9/2 = 4, adding 4000 to the saved total, while scene 1
        	// gives 1/2 = 0 and adds nothing.
        	score = PlayerPrefs.GetInt("points") + (sceneno * sceneno/2) * 1000;
			PlayerPrefs.SetInt ("points",score);
			Invoke ("complete", 0);
            playOnce = true;
		}
		if (gameObject.tag == "opponent" && box.gameObject.tag == "win") {
			GetComponent<RCCCarControllerV2> ().canControl = false;
			// This branch has no playOnce guard, so a repeat entry overwrites opptime with the
			// later timer.
			opptime = timer;
			Invoke ("complete", 0);	
		}
}
					void OnGUI()
					{
	
		
	}




}
