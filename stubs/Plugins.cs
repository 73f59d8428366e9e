// Stand-ins for the ad and analytics plug-ins (not the services): each logs what it would show
// or send.
using UnityEngine;

public class GoogleMobileAdsImplement : MonoBehaviour
{
    public void ShowInterstitial() { Debug.Log("Ad: interstitial"); }
    public void ShowBanner() { Debug.Log("Ad: banner"); }
}

public class UnityAdsImplement : MonoBehaviour
{
    public void showAd() { Debug.Log("Ad: video"); }
    public void ShowRewardedAd() { Debug.Log("Ad: rewarded video"); }
}

public class EventHitBuilder
{
    public string category, action;
    public long value;
    public EventHitBuilder SetEventCategory(string eventCategory) { category = eventCategory; return this; }
    public EventHitBuilder SetEventAction(string eventAction) { action = eventAction; return this; }
    public EventHitBuilder SetEventValue(long eventValue) { value = eventValue; return this; }
}

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public void LogEvent(EventHitBuilder builder) { Debug.Log("Analytics: event " + builder.category + " / " + builder.action + " / " + builder.value); }
}
