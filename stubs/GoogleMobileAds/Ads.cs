// Stand-in for the Google Mobile Ads plug-in: an ad loads at once, and showing a loaded ad plays it
// as a watched ad to its end. A banner only prints its state.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Top }

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class Reward : EventArgs
	{
		public string Type;
		public double Amount;
	}

	public abstract class Ad
	{
		private bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;
#pragma warning disable 67 // loading never fails here, and the player never leaves through an ad
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore 67

		public void LoadAd(AdRequest request)
		{
			// The ad counts as loaded and OnAdLoaded fires before LoadAd returns, unlike the
			// plug-in, which loads over the network and reports later.
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() { return loaded; }

		public virtual void Show()
		{
			if (!loaded)
			{
				return;
			}
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			Watch();
			loaded = false;
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		protected virtual void Watch() { }
	}

	public class BannerView : Ad
	{
		private readonly string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
		}

		public override void Show() { Debug.Log("banner " + adUnitId + " shown"); }
		public void Hide() { Debug.Log("banner " + adUnitId + " hidden"); }
		public void Destroy() { Debug.Log("banner " + adUnitId + " destroyed"); }
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId) { }
		public void Destroy() { Debug.Log("interstitial destroyed"); }
	}

	public class RewardBasedVideoAd : Ad
	{
		private static RewardBasedVideoAd instance;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;

		public static RewardBasedVideoAd Instance
		{
			get { return instance ?? (instance = new RewardBasedVideoAd()); }
		}

		public void LoadAd(AdRequest request, string adUnitId) { LoadAd(request); }

		protected override void Watch()
		{
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			// The reward here is always 1 "coins"; the plug-in takes the reward's type and amount
			// from the ad unit's settings.
			OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 1 });
		}
	}
}
