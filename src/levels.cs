/*
 * Level select screen drawn with immediate-mode GUI. OnGUI lays out twelve level buttons. Level 1
 * is always shown, and level n needs the saved "levels" value to be at least n-1; otherwise a lock
 * label takes its place. Clicking a button sets the static level. Update then hides the grid,
 * shows the loading panel and starts a coroutine that loads the scene with that build index after
 * five seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class levels : MonoBehaviour {
	public GUISkin guisk;
	/// <summary>
	/// The chosen level number is also the build index that gets loaded. guiscript.Start resets it
	/// to 0, and any value above 0 starts loading.
	/// </summary>
	public static int level;
	/// <summary>
	/// 0 draws the grid; Update sets it to 1 once a level is chosen, which makes OnGUI draw
	/// nothing.
	/// </summary>
	public static int panel;
    /// <summary>
    /// Guards the coroutine so it starts once, even though Update keeps seeing level &gt; 0 on
    /// every later frame.
    /// </summary>
    public static int advar;
    public GameObject LoadingPanel;
	
			// Use this for initialization
			void Start () {
				advar = 0;
				panel = 0;
            
			}
	
			// Update is called once per frame
			void Update () {
				if (level>0)
				{
					panel=1;
					if (advar==0)
					{
						StartCoroutine(loadingActive());
						advar=1;
					}
				}
				
			}
	
			void OnGUI()
			{
				if (panel==0)
				{
					// The full-screen background is drawn first so the buttons after it render on
					// top.
					GUI.Label(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width * 1f, Screen.height * 1f), string.Empty, guisk.customStyles[18]);
				
					if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, guisk.customStyles[16]))
					{
						// Goes back to the scene named "03" by string, unlike the level buttons,
						// which load by build index.
						SceneManager.LoadScene("03");
					}
					if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.8f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[0]))
					{
						level=1;
					}
					
					
					// Each block from here follows one pattern: a button at a fixed screen
					// fraction, using the style index one less than the level it sets. It is shown
					// only when "levels" is at least that level minus one; otherwise
					// customStyles[17] draws a lock in the same spot. Example: with levels = 4,
					// buttons for levels 1 to 5 are live and 6 to 12 are locked.
					if (PlayerPrefs.GetInt("levels")>=1)
					{
						if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.8f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[1]))
						{
							level=2;
						}
						
					}
					else
					{
						GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.8f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[17]);
					}							
					
					
					if(PlayerPrefs.GetInt("levels")>=2)
					{
						// The second row starts here at 0.9 of the height, stepping 0.1 of the
						// width left to right, so level 3 sits at the left edge and level 12 ends
						// at the right edge.
						if (GUI.Button(new Rect(Screen.width * 0f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[2]))
						{
							level=3;
						}
						
					}
					else
					{
						GUI.Label(new Rect(Screen.width * 0f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[17]);
					}
					
					
					if(PlayerPrefs.GetInt("levels")>=3)
					{
						if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[3]))
						{
							level=4;
						}
						
					}
					else
					{
						GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[17]);
					}
					
					
					
					
					if(PlayerPrefs.GetInt("levels")>=4)
					{
						if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[4]))
						{
							level=5;
						}
						
					}
					else
					{
						GUI.Label(new Rect(Screen.width * 0.2f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[17]);
					}
					
					
					if(PlayerPrefs.GetInt("levels")>=5)
					{
						if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[5]))
						{
							level=6;
						}
						
					}
					else
					{
						GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[17]);
					}
					
					
					if(PlayerPrefs.GetInt("levels")>=6)
					{
						if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[6]))
						{
							level=7;
						}
						
					}
					else
					{
						GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[17]);
					}
					
					
					if(PlayerPrefs.GetInt("levels")>=7)
					{
						if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[7]))
						{
							level=8;
						}
						
					}
					else
					{
						GUI.Label(new Rect(Screen.width * 0.5f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[17]);
					}
					
					
					if(PlayerPrefs.GetInt("levels")>=8)
					{
						if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[8]))
						{
							level=9;
						}
						
					}
					else
					{
						GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[17]);
					}
					
					
					
					
					
					
					if(PlayerPrefs.GetInt("levels")>=9)
					{
						if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[9]))
						{
							level=10;
						}
						
					}
					else
					{
						GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[17]);
					}
					
					
					if(PlayerPrefs.GetInt("levels")>=10)
					{
						if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[10]))
						{
							level=11;
						}
						
					}
					else
					{
						GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[17]);
					}
					
					
					if(PlayerPrefs.GetInt("levels")>=11)
					{
						if (GUI.Button(new Rect(Screen.width * 0.9f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[11]))
						{
							level=12;
						}
						
					}
					else
					{
						GUI.Label(new Rect(Screen.width * 0.9f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, guisk.customStyles[17]);
					}
					
					
					
					
					
								
				}
	
	

	}
    IEnumerator loadingActive()
    {
        // Shows the loading panel and an interstitial, then starts loading another interstitial.
        LoadingPanel.SetActive(true);
        admob.Admob.Instance().showInterstitial();
        admob.Admob.Instance().loadInterstitial();
        yield return new WaitForSeconds(5);
        // Loads by build index, so level numbers must match the scene order in the build.
        SceneManager.LoadScene(level);
    }
}
