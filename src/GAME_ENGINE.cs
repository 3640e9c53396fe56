using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using AudienceNetwork;
using ChartboostSDK;

/// <summary>
/// Ad manager shared by all scenes through the static Ads. It persists across scene loads.
/// </summary>
public class GAME_ENGINE : MonoBehaviour
{
		public string unityid;
		public bool istesting;
		public static string unityID;
		public static bool IStesting;
        [Header("Facebook")]
        bool facebookBanner;
   
       
        private AdView adView;

        private AdPosition currentAdViewPosition;
        private InterstitialAd interstitialAd;
        private bool isLoaded;
        private bool isRewardLoaded;

        public bool fbRewardOn;

		public string fbBannerID ;
        public string fbInterstialID ;
        public string fbRewardedVideoID ;

        private RewardedVideoAd rewardedVideoAd;

        private bool didClose;


		private GoogleMobileAds.Api.InterstitialAd interstitial;
		string DeviceID;
		
		public static GAME_ENGINE Ads;
		
		public static int AD_COUNTER = 0;
		
		// Device ID for FB Ads
		private const string Zenvatec_S7 = "YOUR_TEST_DEVICE_ID";
		
		static string outputMessage = string.Empty;
		//facebook banner and interstitial
		
		[Header("Unity")]
		public bool isWithBanner = true;
		bool isUsingTestIDs = true;
		
		public static int PLAYER_CASH = 0;
		
		public static string OutputMessage
		{
			set {outputMessage = value;}
		}
		
		private void Awake ()
		{
			// The first instance becomes Ads. Any later copy, such as one from reloading a scene
			// that holds it, is destroyed.
			if (!Ads) {
					Ads = this;
			} else {
					Debug.Log ("not destroy");
					Destroy (gameObject);
					return;
			}

        DontDestroyOnLoad(transform.gameObject);
        
			// The static cash is loaded once here. Every later change must update both this field
			// and the PLAYER_CASH pref so they stay equal.
			GAME_ENGINE.PLAYER_CASH = PlayerPrefs.GetInt ("PLAYER_CASH");
			
			IStesting = istesting;
			unityID = unityid;
			// In test mode the inspector placement IDs are replaced for all three Facebook
			// formats.
			if(istesting)
			{
            fbBannerID = "YOUR_PLACEMENT_ID";
        fbInterstialID = "YOUR_PLACEMENT_ID";
        fbRewardedVideoID = "YOUR_PLACEMENT_ID";
			}

		}
		
	    // Use this for initialization
		public void Start ()
		{
			// Unity Ads initializes first, then the Facebook banner, interstitial and rewarded
			// video start loading, and Chartboost starts caching.
			Advertisement.Initialize (unityID, IStesting);
			bannerLoaders();
        loadFBInterstitial();
			LoadFBRewardedVideo();
        
			CacheChartboostAd();
			Chartboost.setShouldRequestInterstitialsInFirstSession(true);
		}
		
        
		public void CacheChartboostAd()
		{
				Chartboost.setAutoCacheAds (true);
				Chartboost.cacheInterstitial (CBLocation.Default);
		}
		
		/// <summary>
		/// If nothing is cached, this call only requests a cache and shows nothing.
		/// </summary>
		public void showChartboostAd ()
		{
				if (Chartboost.hasInterstitial (CBLocation.Default)) {
						Chartboost.showInterstitial (CBLocation.Default);
				} else {
						//if not ready then cache it
						Chartboost.cacheInterstitial (CBLocation.Default);
				}
		}
		
		public void bannerLoaders()
		{ 
			if(isWithBanner)
			{
			LoadBanner();
				
			}
		// The 2 second delay gives the banner load callback time to set facebookBanner. If it has
		// not fired by then, no banner is shown until bannerLoaders runs again.
		Invoke("bannerFun", 2);
		}
		public void bannerFun()
		{
				if (facebookBanner)
			showFBbanner();
		}
        private void loadFBInterstitial()
        {
        LoadInterstitial();
        }
        
		
		/// <summary>
		/// Shows the ads called in game
		/// following Chartboost or unity or false ad
		/// </summary>
		public void showAdsUnity()
		{ 
		// Priority is Unity Ads if initialized, then a loaded Facebook interstitial, then a cached
		// Chartboost interstitial.
		if (Advertisement.isInitialized) {
				Advertisement.Show ();
				Advertisement.Initialize (unityID, IStesting);
		} else if (isLoaded == true) {
				ShowFBInterstitial();
				// Queues a fresh Facebook interstitial so a later call can find isLoaded true
				// again.
				Invoke ("loadFBInterstitial", 0.5f);
		} else if (Chartboost.hasInterstitial (CBLocation.Default)) {
				Chartboost.showInterstitial (CBLocation.Default);
				Chartboost.cacheInterstitial (CBLocation.Default);
		} else if (isLoaded == true) {
				ShowFBInterstitial();
				Invoke ("loadFBInterstitial", 0.5f);
		} else if (Chartboost.hasInterstitial (CBLocation.Default)) {
				Chartboost.showInterstitial (CBLocation.Default);
				Chartboost.cacheInterstitial (CBLocation.Default);
		}  else {
				Chartboost.cacheInterstitial (CBLocation.Default);
				//in case of empty showing unity ad
				if (Advertisement.isInitialized) {
						Advertisement.Show ();
						Advertisement.Initialize (unityID, IStesting);
				}
		}
		//in case of facebook banner is not loaded 
		//laod banner here
		if (!facebookBanner)
		bannerLoaders();
				
			
				
		}
		
		/// <summary>
		/// Same chain as showAdsUnity, but it tries a loaded Facebook interstitial before Unity
		/// Ads.
		/// </summary>
		public void showAdsFacebook()
		{ 
				if (isLoaded == true) {
						ShowFBInterstitial();
						Invoke ("loadFBInterstitial", 0.5f);
                } else if (Advertisement.isInitialized) {
						Advertisement.Show ();
						Advertisement.Initialize (unityID, IStesting);
				} else if (Chartboost.hasInterstitial (CBLocation.Default)) {
						Chartboost.showInterstitial (CBLocation.Default);
						Chartboost.cacheInterstitial (CBLocation.Default);
				} else if (isLoaded == true) {
						ShowFBInterstitial();
						Invoke ("loadFBInterstitial", 0.5f);
				} else if (Chartboost.hasInterstitial (CBLocation.Default)) {
						Chartboost.showInterstitial (CBLocation.Default);
						Chartboost.cacheInterstitial (CBLocation.Default);
				}  else {
						Chartboost.cacheInterstitial (CBLocation.Default);
						//in case of empty showing unity ad
						if (Advertisement.isInitialized) {
								Advertisement.Show ();
								Advertisement.Initialize (unityID, IStesting);
						}
				}
				//in case of facebook banner is not loaded 
				//laod banner here
				if (!facebookBanner)
						bannerLoaders ();

        
		}
		
		/// <summary>
		/// All Ads are divided as below
		/// </summary>
		public void ShowGamePauseAd()
		{
		Ads.showAdsFacebook();
		}
		
		public void ShowLevelCompleteAd()
		{
				Ads.showAdsUnity();
		}
		
		public void ShowLevelFailedAd()
		{
				Ads.showAdsFacebook();
		}
		
		public void ShowBackToMainAd()
		{
				Ads.showAdsUnity();
		}
		
		public void showUnityAd()
		{ 
				if (Advertisement.isInitialized) {
						Advertisement.Show ();
				}
		}
		#region unityREWardedvideo
		public void ShowRewardBasedVideo ()
		{
				// Tries the Unity rewarded placement first, then the Facebook rewarded video. If
				// neither is ready, nothing is shown and no reward is given.
				if (Advertisement.IsReady ("rewardedVideo")) {
						print ("Reward based video ad is not ready yet");
						ShowUnityRewardedVideo();
						Advertisement.Initialize (unityID, IStesting);
            }else if (this.isRewardLoaded == true) {
                ShowFBRewardedVideo();
            LoadFBRewardedVideo();
				}
        }
        // Show the rewarded video ad. You can set the callback to handle the user's reward.
        private void ShowUnityRewardedVideo()
        {
         if (Advertisement.IsReady("rewardedVideo"))
         {
        // The player is rewarded only when the result is Finished; a skipped or failed ad gives
        // nothing.
        var options = new ShowOptions { resultCallback = HandleShowResult};
        Advertisement.Show("rewardedVideo", options);
           
         }
        }

        private void HandleShowResult (ShowResult result)
		{
        Debug.Log("Reward");
        if (result == ShowResult.Failed) {
        Debug.LogError ("The ad failed to be shown.");
        }
        if (result == ShowResult.Skipped) {
						Debug.Log ("The ad was skipped before reaching the end.");
				}
        if (result == ShowResult.Finished) {
        Debug.Log ("The ad was successfully shown.");
        //reward the player that has just completed the video
        rewardPlayerNow();
		}
	}
    #endregion unityREWardedvideo
    /// <summary>
    /// facebook part staring from here
    /// </summary>
    public void LoadBanner()
        {
            // Dispose of banner ad before creating a new one
            if (this.adView) {
                // Disposing the previous banner keeps repeated LoadBanner calls from leaving
                // several banners alive.
                this.adView.Dispose();
            }

            this.adView = new AdView(this.fbBannerID, AdSize.BANNER_HEIGHT_50);
            this.currentAdViewPosition = AdPosition.TOP;

            // Register the ad view's gameObject for Unity lifecycle events.
            this.adView.Register(this.gameObject);

            // Set delegates to get notified on changes or when the user interacts with the ad.
            this.adView.AdViewDidLoad = (delegate()
            {
                Debug.Log("Banner loaded.");
            // This is the only place that sets facebookBanner, and nothing resets it. After the
            // first load, the ad chains stop calling bannerLoaders.
            facebookBanner = true;
            });
            this.adView.AdViewDidFailWithError = (delegate(string error)
            {
                Debug.Log("Banner failed to load with error: " + error);
            });
            this.adView.AdViewWillLogImpression = (delegate()
            {
                Debug.Log("Banner logged impression.");
            });
            this.adView.AdViewDidClick = (delegate()
            {
                Debug.Log("Banner clicked.");
            });

            // Initiate a request to load an ad.
            this.adView.LoadAd();
        }
    public void showFBbanner()
    {
        // Needs adView created by LoadBanner. bannerFun calls this only after the load callback
        // has fired.
        this.adView.Show(AdPosition.TOP);
    }

        public void LoadInterstitial()
        {
            // Each call creates a new ad object. isLoaded turns true only when this object's load
            // callback fires.
            this.interstitialAd = new InterstitialAd(this.fbInterstialID);
            InterstitialAd ad = this.interstitialAd;

            // Register the ad's gameObject for Unity lifecycle events.
            this.interstitialAd.Register(this.gameObject);

            // Set delegates to get notified on changes or when the user interacts with the ad.
            this.interstitialAd.InterstitialAdDidLoad = (delegate()
            {
                Debug.Log("Interstitial ad loaded.");
                // Every Facebook interstitial show path checks isLoaded.
                this.isLoaded = true;
                this.didClose = false;
            });
            this.interstitialAd.InterstitialAdDidFailWithError = (delegate(string error)
            {
                Debug.Log("Interstitial ad failed to load with error: " + error);
            });
            this.interstitialAd.InterstitialAdWillLogImpression = (delegate()
            {
                Debug.Log("Interstitial ad logged impression.");
            });
            this.interstitialAd.InterstitialAdDidClick = (delegate()
            {
                Debug.Log("Interstitial ad clicked.");
            });

            this.interstitialAd.interstitialAdDidClose = delegate()
            {
                Debug.Log("Interstitial ad did close.");
                // Lets the activity destroyed callback tell a normal close apart from the activity
                // ending without one. The ad that closed is disposed, not a newer one that the field
                // may hold by now.
                this.didClose = true;
                if (ad != null)
                {
                    ad.Dispose();
                }
            };

            this.interstitialAd.interstitialAdActivityDestroyed = delegate()
            {
                if (!this.didClose)
                {
                    Debug.Log("Interstitial activity destroyed without being closed first.");
                    Debug.Log("Game should resume.");
                }
            };

            // Initiate a request to load an ad.
            this.interstitialAd.LoadAd();
        }

        public void ShowFBInterstitial()
        {
        if (this.isLoaded)
        {
			this.interstitialAd.Show();
			// Cleared right after Show so the same ad is not shown twice.
			this.isLoaded = false;
        }
        // A new load is scheduled whether or not an ad was shown.
        Invoke("LoadInterstitial", 0.5f);
		}

        public void LoadFBRewardedVideo()
        {
        // With fbRewardOn off, no rewarded ad is created and isRewardLoaded stays false.
        // ShowRewardBasedVideo then relies on Unity Ads alone.
        if(fbRewardOn)
        {
            this.rewardedVideoAd = new RewardedVideoAd(this.fbRewardedVideoID);
            RewardedVideoAd ad = this.rewardedVideoAd;
                // Register the ad's gameObject for Unity lifecycle events.
                this.rewardedVideoAd.Register(this.gameObject);
                
                // Set delegates to get notified on changes or when the user interacts with the ad.
                this.rewardedVideoAd.RewardedVideoAdDidLoad = (delegate() {
                    Debug.Log("RewardedVideo ad loaded.");
                    this.isRewardLoaded = true;
                });
                this.rewardedVideoAd.RewardedVideoAdDidFailWithError = (delegate(string error) {
                    Debug.Log("RewardedVideo ad failed to load with error: " + error);
                });
                this.rewardedVideoAd.RewardedVideoAdWillLogImpression = (delegate() {
                    Debug.Log("RewardedVideo ad logged impression.");
                });
                this.rewardedVideoAd.RewardedVideoAdDidClick = (delegate() {
                    Debug.Log("RewardedVideo ad clicked.");
                });
                this.rewardedVideoAd.RewardedVideoAdDidClose = (delegate() {
                    Debug.Log("Rewarded video ad did close.");
                    if (ad != null) {
                        ad.Dispose();
                    }
                });
                // The reward is tied to completion, not to close, so closing early gives nothing.
                this.rewardedVideoAd.rewardedVideoAdComplete = (delegate () {
                    Debug.Log("Rewarded video ad is completed.");
                    
                    //here give player in-game reward for watching a short video
                    rewardPlayerNow();
                });
                
                // Initiate a request to load an ad.
                this.rewardedVideoAd.LoadAd();            
        }
        }

        public void ShowFBRewardedVideo()
        {
            if (this.isRewardLoaded)
            {
                this.rewardedVideoAd.Show();
            this.isRewardLoaded = false;
            }
            else
            {
                Debug.Log("Ad not loaded. Click load to request an ad.");
            }
        }

        /// <summary>
        /// Adds 1000 to both the static and the pref; for example, 500 becomes 1500 in each.
        /// </summary>
        public void rewardPlayerNow()
        {
            //reward player with 1000 game coins
		GAME_ENGINE.PLAYER_CASH += 1000;
		PlayerPrefs.SetInt ("PLAYER_CASH", GAME_ENGINE.PLAYER_CASH);
        }

        void reloadCurrentlevel ()
        {
          Application.LoadLevel (Application.loadedLevel);
        }
}
