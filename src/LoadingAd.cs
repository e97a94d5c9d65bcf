/*
 * Shows interstitial ads while a loading screen runs, then switches to scene "01" after about nine
 * seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadingAd : MonoBehaviour
{
    public static int advar;
    // Use this for initialization
    void Start()
    {
        advar = 0;
        // WaitForSeconds uses scaled time, so a timeScale left at zero would stall the coroutine
        // below.
        Time.timeScale = 1;
        admob.Admob.Instance().showInterstitial();
        admob.Admob.Instance().loadInterstitial();
        StartCoroutine(loadingPanel());
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator loadingPanel()
    {
        yield return new WaitForSeconds(4f);
        admob.Admob.Instance().showInterstitial();
        admob.Admob.Instance().loadInterstitial();
        yield return new WaitForSeconds(5f);
        SceneManager.LoadScene("01");
    }
}
