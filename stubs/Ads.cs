// Stand-ins for the ad services that GAME_ENGINE calls, which are not on these machines and are
// not rebuilt: Unity Ads (UnityEngine.Advertisements), Audience Network (AudienceNetwork),
// Chartboost (ChartboostSDK) and Google Mobile Ads (GoogleMobileAds.Api, a type only). No ad is
// fetched: a load succeeds at once, a show prints which network showed which ad, and a rewarded
// video is watched to the end. The player closes an Audience Network ad a second of frames after
// it shows; a disposed ad shows nothing. Tests may set Advertisement.isInitialized to reach each
// branch.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isInitialized { get; set; }

		public static void Initialize(string gameId, bool testMode) => isInitialized = true;

		public static bool IsReady(string placementId) => isInitialized;

		public static void Show() => Debug.Log("Unity Ads showed an interstitial");

		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Unity Ads showed " + placementId);
			options.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}

namespace AudienceNetwork
{
	public enum AdSize
	{
		BANNER_HEIGHT_50
	}

	public enum AdPosition
	{
		TOP,
		BOTTOM
	}

	public class AdView
	{
		readonly string placementId;
		public Action AdViewDidLoad, AdViewWillLogImpression, AdViewDidClick;
		public Action<string> AdViewDidFailWithError;

		public AdView(string placementId, AdSize size)
		{
			this.placementId = placementId;
		}

		public static implicit operator bool(AdView ad) => !(ad is null);
		public void Register(GameObject gameObject) { }
		public void LoadAd() => AdViewDidLoad?.Invoke();
		public void Show(AdPosition position) => Debug.Log("Audience Network showed banner " + placementId + " at " + position);
		public void Dispose() { }
	}

	// What the two full-screen ads share: a disposed ad shows nothing, and the player closes a shown
	// one a second of frames later. The close callback runs on the object that the ad registered,
	// as the SDK's callbacks do.
	public abstract class FullScreenAd
	{
		readonly string placementId, kind;
		GameObject owner;
		bool disposed;

		protected FullScreenAd(string placementId, string kind)
		{
			this.placementId = placementId;
			this.kind = kind;
		}

		public void Register(GameObject gameObject) => owner = gameObject;
		public void Dispose() => disposed = true;

		protected bool Show(Action close)
		{
			if (disposed)
			{
				Debug.LogError("Audience Network cannot show disposed " + kind + " " + placementId);
				return false;
			}
			Debug.Log("Audience Network showed " + kind + " " + placementId);
			owner.GetComponent<MonoBehaviour>().StartCoroutine(CloseLater(close));
			return true;
		}

		static IEnumerator CloseLater(Action close)
		{
			for (int frame = 0; frame < 30; frame++)
				yield return null;
			close();
		}
	}

	public class InterstitialAd : FullScreenAd
	{
		public Action InterstitialAdDidLoad, InterstitialAdWillLogImpression, InterstitialAdDidClick, interstitialAdDidClose, interstitialAdActivityDestroyed;
		public Action<string> InterstitialAdDidFailWithError;

		public InterstitialAd(string placementId) : base(placementId, "interstitial")
		{
		}

		public void LoadAd() => InterstitialAdDidLoad?.Invoke();
		public void Show() => Show(() => interstitialAdDidClose?.Invoke());
	}

	public class RewardedVideoAd : FullScreenAd
	{
		public Action RewardedVideoAdDidLoad, RewardedVideoAdWillLogImpression, RewardedVideoAdDidClick, RewardedVideoAdDidClose, rewardedVideoAdComplete;
		public Action<string> RewardedVideoAdDidFailWithError;

		public RewardedVideoAd(string placementId) : base(placementId, "rewarded video")
		{
		}

		public void LoadAd() => RewardedVideoAdDidLoad?.Invoke();

		// The video is watched to the end at once.
		public void Show()
		{
			if (Show(() => RewardedVideoAdDidClose?.Invoke()))
				rewardedVideoAdComplete?.Invoke();
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString() => name;
	}

	// A cached interstitial stays until it is shown.
	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();
		public static void setShouldRequestInterstitialsInFirstSession(bool value) { }
		public static void setAutoCacheAds(bool value) { }
		public static void cacheInterstitial(CBLocation location) => cached.Add(location);
		public static bool hasInterstitial(CBLocation location) => cached.Contains(location);

		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location))
				Debug.Log("Chartboost showed interstitial at " + location);
		}
	}
}

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
	}
}
