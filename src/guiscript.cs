/*
 * Button handlers for the menu, car, opponent and level screens. car and oppcar hold the chosen
 * car ids 1 to 4, where 0 means none is picked, and carnext and oppnext move on only once one is
 * set. Start clears the carousel and level selections and places two native banners.
 */
using UnityEngine;
using StartApp;
using UnityEngine.SceneManagement;
public class guiscript : MonoBehaviour {
	/// <summary>
	/// Static, so the pick survives scene loads; garage's OnGUI also writes it, setting 0 while a
	/// locked car is on show.
	/// </summary>
	public static int car = 0;
	public static int oppcar;
			// Use this for initialization
			void Start () {
            // Cleared here because these statics keep their values from any earlier visit to those
            // screens.
            garage.index = 0;
            oppgarage.index = 0;
            levels.level = 0;

        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_RIGHT,
              0, "ADMOB_MENU_SMALL_UNIT_ID", "small");
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.TOP_LEFT,
        0, "ADMOB_MENU_LARGE_UNIT_ID", "large");
    }
	
			// Update is called once per frame
			void Update () {
	
			}

			/// <summary>
			/// Opens an external store page in the device's browser or store app.
			/// </summary>
			public void moregames()
			{
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
			}

			public void rateus()
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sampleapp");

			}
					public void twelve()
					{
							SceneManager.LoadScene("12");
					}
					public void levelback()
					{
							SceneManager.LoadScene("03");
					}
	
					public void carback()
					{
							SceneManager.LoadScene("01");
					}
					public void oppback()
					{
							SceneManager.LoadScene("02");
					}

					public void carnext()
					{
						if (car != 0) {
										SceneManager.LoadScene ("03");
						}
					}

					public void oppnext()
					{
							if (oppcar != 0) {
									SceneManager.LoadScene ("04");
							}
							
					}
					public void menunext()
					{
							SceneManager.LoadScene("02");
					}
					public void exit()
					{
							SceneManager.LoadScene("01");
					}

					public void mini()
					{
							car = 1;
					}

					public void truck()
					{
							car = 2;
					}

					public void lamb()
					{
							car = 3;
					}

					public void ferr()
					{
							car = 4;
					}

					public void mini2()
					{
						oppcar = 1;
					}

					public void truck2()
					{
						oppcar = 2;
					}

					public void lamb2()
					{
						oppcar = 3;
					}

					public void ferr2()
					{
						oppcar = 4;
					}

					public void exitgame()
					{
							Application.Quit();
					}
}
