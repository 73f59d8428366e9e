/*
 * Relays UI calls to ad components on the object named "GPA". Interstitial and banner go through
 * GoogleMobileAdsImplement, and plain and rewarded ads go through UnityAdsImplement. The object is
 * looked up once in Start, and each method calls its ad only if that component is on it.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdsTest : MonoBehaviour {

    GameObject GPA;
	// Use this for initialization
	void Start () {
        GPA = GameObject.Find("GPA");
        
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void AdMob()
    {
        if (GPA.GetComponent<GoogleMobileAdsImplement>())
        {
            GPA.GetComponent<GoogleMobileAdsImplement>().ShowInterstitial();
        }
    }

    public void Unity()
    {
        if (GPA.GetComponent<UnityAdsImplement>())
        {
            GPA.GetComponent<UnityAdsImplement>().showAd();
        }
    }

    public void Rewarded()
    {
        if (GPA.GetComponent<UnityAdsImplement>())
        {
            GPA.GetComponent<UnityAdsImplement>().ShowRewardedAd();
        }
    }

    public void AdMobBanner()
    {
        if (GPA.GetComponent<GoogleMobileAdsImplement>())
        {
            GPA.GetComponent<GoogleMobileAdsImplement>().ShowBanner();
        }
    }
}
