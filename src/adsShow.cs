/*
 * Sets both ad IDs on the shared AdsManager in Awake, then exposes public methods that ask it to
 * show ads.
 */
using UnityEngine;

public class adsShow : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        // The IDs are assigned before Initialize runs.
        AdsManager _ads = AdsManager.SharedObject();
		_ads.admobIntertitialID = "ADMOB_INTERSTITIAL_ID";
		_ads.UnityAdsId = "UNITY_ADS_GAME_ID";
        _ads.Initialize();
    }
    void Start()
    {
        
		
    }

    void Update()
    {
      
    }

    public void callUnityAds() {
		AdsManager.SharedObject().ShowUnityADS();
	}

	public void AdmobInterstital() {
		AdsManager.SharedObject().ShowAdmobInterstitial();
	}
}
