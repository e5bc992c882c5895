/*
 * Keeps one AdManager alive across scene loads. It drives Google Mobile Ads banner, interstitial
 * and rewarded-video objects and Unity Ads placements, and turns ad outcomes into coins stored
 * under the PlayerPrefs key "totalMoney". Start attaches the rewarded-video handlers, requests an
 * interstitial and a rewarded video, and creates a hidden banner; other scripts then call the show
 * and hide methods through Instance. Ad callbacks pay out through GainMoney or GainLottery, which
 * also message the scene object "gain_money_complete_ad" if it exists. The caller sets askedForIt,
 * which decides what a closing rewarded video does, and rajoitin is a counter that
 * PyydaInterstitiaali raises and NollaaRajoitin lowers.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first AdManager to wake; other classes reach the ads through it.
    /// </summary>
    public static AdManager Instance;
    public static int interstitiaaliLaskuri;
    /// <summary>
    /// Shared across scenes: Rajoita adds 1 up to maxAdsInARow, and NollaaRajoitin subtracts
    /// maxAdsInARow/maxGamesInARow, stopping at 0.
    /// </summary>
    public static float rajoitin;
    /// <summary>
    /// With 6 and 3, each NollaaRajoitin call removes 2, so a full counter of 6 empties after three
    /// calls.
    /// </summary>
    public static float maxAdsInARow = 6;
    public static float maxGamesInARow = 3;
    private BannerView bannerView;
    private InterstitialAd interstitial;
    /// <summary>
    /// Holds the SDK's shared RewardBasedVideoAd, so loading and showing go through one object for
    /// the whole app.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo;
    private bool rewardBasedEventHandlersSet;
    /// <summary>
    /// Set by the caller: true from PyydaRewardBasedVideo, false from NaytaRewardBasedVideo; read
    /// when the video closes.
    /// </summary>
    private bool askedForIt;
    private static string outputMessage = string.Empty;
    private string debugMsg = "debug";
	
	public GameObject infotext;

	
	/// <summary>
	/// The first instance registers itself. A later copy, such as one placed in another scene,
	/// destroys its own GameObject, so Instance stays the only AdManager.
	/// </summary>
	void Awake()
	{	if (Instance == null) 
		{
			Instance = this;
		} else if (Instance != this) 
		{
			Destroy(gameObject);
		}
		DontDestroyOnLoad(gameObject);	
	}

    public void Start()
    {
        print("admanager initialize");
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        // The guard attaches each handler once, so a callback such as a close does not pay out
        // twice.
        if (!rewardBasedEventHandlersSet)
        {
            rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
            rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
            rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
            rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
            rewardBasedEventHandlersSet = true;
        }


        // Both requests return early when an ad of that type is already loaded.
        LuoInterstitiaali();

        LuoRewardBasedVideo();

        // The banner is created hidden (premium players get none) and shown by NaytaBanneri.
        LuoBanneri();
        PiilotaBanneri();

		// This lookup may find nothing, so GainMoney and GainLottery search again before each
		// message, because the scene may have changed.
		infotext = GameObject.Find ("gain_money_complete_ad");


    }

    public void ShowRewardedAd()
    {
        // When the placement has nothing ready, nothing is shown and HandleShowResult is not
        // called.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleShowResult });
        }
    }

    /// <summary>
    /// Shows the default Unity Ads placement with no result callback, so it never grants a reward.
    /// </summary>
    public void ShowUnityAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

    /// <summary>
    /// A finished view draws a lottery prize, a skip still gives 100 coins, and a failure sends the
    /// player to the "adFailed" scene.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Palkitse();
                break;
            case ShowResult.Skipped:
                Skipattu();
                break;
            case ShowResult.Failed:
                Virhe();
                break;
        }
    }

    public void Palkitse()
    {
		GainLottery();
    }

    public void Skipattu()
    {
        GainMoney(100);
    }


    public void Virhe()
    {
		debugMsg = "virhe";
		
		// The current scene name is stored under "FromLevel" before the switch, so it is still
		// available after "adFailed" loads.
		PlayerPrefs.SetString("FromLevel", MySceneLoader.loadedLevelName());
		MySceneLoader.LoadLevel("adFailed");
    }




    public void LuoBanneri()
    {
		debugMsg = "luo banneri";

		// GetInt returns 0 when the key is absent, so only an explicit value of 1 suppresses the
		// banner.
		if(PlayerPrefs.GetInt("SeldetecPremium") == 1)
		{
			//--- premium version, no banner ads
			return;
		}	

		// An existing banner is kept, so repeated calls do not create a second view.
		if(bannerView == null)
        {
			RequestBanner();
        }
		

    }
	
	private AdRequest createAdRequest()
	{		
		return new AdRequest.Builder().Build();

	}	
	
    private void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";

        // SmartBanner sizes the banner to the screen width, anchored at the top.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

        bannerView.LoadAd(createAdRequest());
    }

    public void PiilotaBanneri()
    {
		debugMsg = "piilota banneri";
		// The field is null when premium skipped creation or after TuhoaBanneri, and hiding is
		// then a no-op.
		if(bannerView != null)
		{
			bannerView.Hide();
		}
    }

    public void NaytaBanneri()
    {
		debugMsg = "nayta banneri";

		if(PlayerPrefs.GetInt("SeldetecPremium") == 1)
		{
			//--- premium version, no ads
			return;
		}

        // Start has created the banner with LuoBanneri.
        bannerView.Show();
    }

    public void TuhoaBanneri()
    {
		debugMsg = "tuhoa banneri";
        bannerView.Destroy();
        // Clearing the field lets a later LuoBanneri create a fresh banner.
        bannerView = null;
    }







    public void LuoInterstitiaali()
    {
		debugMsg = "luo interstit";

		print("luo interstitiaali");
        RequestInterstitial();
    }

    public void NaytaInterstitiaali()
    {
		debugMsg = "nayta interstit";

		print("nayta interstitiaali");

		// Start still requests an interstitial for premium players; only showing it is blocked
		// here.
		if(PlayerPrefs.GetInt("SeldetecPremium") == 1)
		{
			//--- premium version, no interstitial ads
			return;
		}

		ShowInterstitial();
    }

    public void LuoRewardBasedVideo()
    {
		debugMsg = "luo reward";
        RequestRewardBasedVideo();
    }

    public void NaytaRewardBasedVideo()
    {
		debugMsg = "nayta reward";
        // Set before showing, so HandleRewardBasedVideoClosed grants a lottery prize instead of
        // loading "gambling".
        askedForIt = false;
        ShowRewardBasedVideo();
    }

    public void PyydaRewardBasedVideo()
    {
		debugMsg = "pyyda reward";
        // With true, the close handler opens the "gambling" scene instead of paying out.
        askedForIt = true;
        ShowRewardBasedVideo();
    }
	
	
    /// <summary>
    /// Plays the Unity Ads "rewardedVideo" placement, whose result goes through HandleShowResult.
    /// Rajoita counts the request even when no ad was ready.
    /// </summary>
    public void PyydaInterstitiaali()
    {
		debugMsg = "pyyda interstit";
		
		ShowRewardedAd();
		
		Rajoita();
    }
	
    public void TuhoaInterstitiaali()
    {
		debugMsg = "tuhoa interstit";
        // Only a loaded interstitial is destroyed.
        if (interstitial.IsLoaded())
        {
            interstitial.Destroy();
        }
    }
	
	public void Rajoita()
	{
		// Example: from 5, one call gives 6; another call would give 7, which is clamped back to
		// 6.
		rajoitin++;
		
		if(rajoitin >= maxAdsInARow)
		{
			rajoitin = maxAdsInARow;
		}
	    Debug.Log ("rajoitin: " + rajoitin);
	}
	
	public void NollaaRajoitin()
	{
        // Acts only while "MainosRajoite" is at least 1; an absent key reads as 0 and the method
        // returns at once.
        if (PlayerPrefs.GetInt("MainosRajoite") < 1)
        {
            return;
        }
		// Example: 6 becomes 4, then 2, then 0. At 0 the counter is clamped and the preference
		// cleared, so later calls return early.
		rajoitin -= maxAdsInARow/maxGamesInARow;
	    Debug.Log ("rajoitin1: " + rajoitin+" miinustaja oli: "+(maxAdsInARow/maxGamesInARow));
		if(rajoitin <= 0)
		{
			rajoitin = 0;
            PlayerPrefs.SetInt("MainosRajoite", 0);

		}
	    Debug.Log ("rajoitin: " + rajoitin);

	}

	public void SpendMoney(int amount)
	{
		Debug.Log ("spent money: " + amount);
		int totaalimoney = PlayerPrefs.GetInt("totalMoney");
		int annettavamoney = totaalimoney-amount;
		
		// A cost that would push the total below zero is refused without saving; for example, 300
		// coins and a cost of 500 leaves 300.
		if(annettavamoney >=0)
		{
			PlayerPrefs.SetInt("totalMoney", annettavamoney);
			PlayerPrefs.Save();
		}else{
			Debug.Log ("not enough money to spend");
		}

	}

    public void GainMoney(int amount)
    {
		debugMsg = "gainmoney";

		Debug.Log ("got money: " + amount);
        // Reads, adds and saves in one call, so the new total is written to PlayerPrefs storage at
        // once.
        int totaalimoney = PlayerPrefs.GetInt("totalMoney");
        int annettavamoney = totaalimoney + amount;
        PlayerPrefs.SetInt("totalMoney", annettavamoney);
        PlayerPrefs.Save();
        infotext = GameObject.Find("gain_money_complete_ad");
        if (infotext != null)
        {
            // Passes the amount to a method named Amount on the info text object.
            infotext.SendMessage("Amount", amount);
        }
    }

	public void GainLottery()
	{
		debugMsg = "gainlottery";

		int amount;

		
		// Range with int bounds excludes the upper bound, so arvonta is 0 to 99.
		int arvonta = UnityEngine.Random.Range(0,100);
		Debug.Log ("arvonta: " + arvonta);

		// 0 to 3 (4 values, 4%) gives 7500, 4 to 54 (51 values, 51%) gives 5000, and 55 to 99 (45
		// values, 45%) gives 3000; a roll of 54 pays 5000.
		if(arvonta <= 3)
		{
			amount = 7500;

		}else if(arvonta > 3 && arvonta < 55)
		{
			amount = 5000;
		}else{
			amount = 3000;
		}
		
			int totaalimoney = PlayerPrefs.GetInt("totalMoney");
			int annettavamoney = totaalimoney + amount;
			PlayerPrefs.SetInt("totalMoney", annettavamoney);
			PlayerPrefs.Save();

		infotext = GameObject.Find("gain_money_complete_ad");
		if (infotext != null)
		{
			infotext.SendMessage("Amount", amount);
		}
	}


    /// <summary>
    /// A loaded interstitial is kept, so calling LuoInterstitiaali again does not discard an ad
    /// that is ready.
    /// </summary>
    private void RequestInterstitial()
    {
		//--- watch out for empty returns
        if (getInterstitialStatus())
		{
	        return;
		}


        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        // The previous InterstitialAd is destroyed before the field is overwritten.
        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        // Create an interstitial.
        interstitial = new InterstitialAd(adUnitId);

        // Register for ad events.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

        // Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
    }
	
    /// <summary>
    /// The SDK object is shared, so a new load is skipped while a video is already loaded.
    /// </summary>
    private void RequestRewardBasedVideo()
    {
		//--- watch out for empty returns
        if (getRewardBasedVideoStatus())
		{
	        return;
		}

        string adUnitId = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";

        rewardBasedVideo.LoadAd(createAdRequest(), adUnitId);
    }

    private void ShowInterstitial()
    {
        if(interstitial == null)
        {
            Debug.Log("--- no interstitial found ---");
        return;
        }

        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet.");
        }
    }

    public bool getInterstitialStatus()
    {
		bool loaded = false;
		// Null-checked, so it can be called before Start has created the interstitial.
		if(interstitial != null && interstitial.IsLoaded())
		{
			loaded = true;
		}

		return loaded;
    }
	
    public bool getRewardBasedVideoStatus()
    {
		bool loaded = false;
		if(rewardBasedVideo != null && rewardBasedVideo.IsLoaded())
		{
			loaded = true;
		}

		return loaded;
    }

    private void ShowRewardBasedVideo()
    {
        if(rewardBasedVideo == null)
        {
            Debug.Log("--- no reward based video loaded --- ");
        return;
        }

        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            MonoBehaviour.print("Reward based video ad is not ready yet.");
        }
    }




    public void HandleAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
		// A banner tap that leaves the app pays 2500 coins.
		GainMoney(2500);
    }

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosed event received");

		// Closing an interstitial pays 1000 coins; leaving the app from one pays 2000 in the
		// handler below.
		GainMoney(1000);
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
		GainMoney(2000);
    }
	
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received.");
        // A freshly loaded video resets "MainosRajoite" to 0, so NollaaRajoitin returns early
        // until the key is raised again.
        PlayerPrefs.SetInt("MainosRajoite",0);

    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
		
		// The prize is granted here on close; HandleRewardBasedVideoRewarded only logs.
		if(askedForIt)
		{
			// Saves the scene name under "FromLevel" before loading "gambling", as Virhe does.
			PlayerPrefs.SetString("FromLevel",Application.loadedLevelName);
			Application.LoadLevel("gambling");
		}else{
		GainLottery();
		}
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }
}
