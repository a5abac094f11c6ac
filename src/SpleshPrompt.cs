/*
 * Hides a splash screen after a ten-second countdown, or as soon as the "rewardedVideo" ad
 * placement is ready, whichever comes first. The static startup flag outlives this object, so
 * later Starts skip the splash; "Splashads" is set to 1 when the splash is hidden and to 0 on
 * destroy.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;

public class SpleshPrompt : MonoBehaviour {
    public static bool startup;
	public GameObject splashScreen;
	private float timer = 10f;

    void Start () {
        Debug.Log("Splash:" + PlayerPrefs.GetInt("Splashads"));
      

        if (startup == false)
        {
            splashScreen.SetActive(true);
        }
        else
        {
            splashScreen.SetActive(false);   
        }
    }

	void Update () {

		if (timer >= 0) {
			timer -= Time.deltaTime;
	    }
		// Once this runs, startup is true, which stops both hiding branches from running again.
		if (timer <= 0 && startup==false) {
			splashScreen.SetActive (false);
			timer = 0;
            startup = true;
            PlayerPrefs.SetInt("Splashads", 1);

		}
        if (Advertisement.IsReady("rewardedVideo") && startup == false && splashScreen !=null)
        {
            splashScreen.SetActive(false);
            startup = true;
            PlayerPrefs.SetInt("Splashads", 1);
        }
    }
    void OnDestroy()
    {
        PlayerPrefs.SetInt("Splashads", 0);
    }


    public void Nothanks()
    {
        startup = true;
    }


    public void Yes_sure()
    {
        startup = true;
    }

}
