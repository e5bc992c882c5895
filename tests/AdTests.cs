/*
 * Checks AdManager's payouts and banner handling, with each manager built through Lisaa after its
 * prefs are seeded. Ad events are driven in three ways: direct calls, handler methods invoked with
 * a null sender, or SendMessage for HandleShowResult. The results are read back from the
 * "totalMoney" pref, the loaded level and what Tuloste captures from the console. The static
 * limiter is not cleared between tests, so the test that uses it sets it first.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : Kohtaus
{
	/// <summary>Stands for the scene's "gain_money_complete_ad" text, which is told each payout.</summary>
	class Ilmoitus : MonoBehaviour
	{
		/// <summary>
		/// The last amount the manager sent through the Amount message.
		/// </summary>
		public int maara;
		void Amount(int amount) { maara = amount; }
	}

	/// <summary>
	/// The prefs must be written before Lisaa, because Lisaa sends Awake and Start before it
	/// returns, and the premium flag decides whether a banner is made.
	/// </summary>
	AdManager Mainokset(int premium, int rahat)
	{
		PlayerPrefs.SetInt("SeldetecPremium", premium);
		PlayerPrefs.SetInt("totalMoney", rahat);
		return Lisaa<AdManager>();
	}

	[Theory]
	[InlineData(0, true, 1000)]
	[InlineData(1, false, 0)]
	public void StartLoadsTheAdsAndCreatesTheBannerForAllButPremium(int premium, bool banneri, int palkkio)
	{
		AdManager mainokset = null;
		// The manager is assigned inside the lambda so that Tuloste captures what construction
		// prints. A non-premium start prints "hidden" for the banner it creates, and a premium
		// start prints nothing of the kind.
		Assert.Equal(banneri, Tuloste(() => mainokset = Mainokset(premium, 0)).Contains("hidden"));
		Assert.True(mainokset.getInterstitialStatus());
		Assert.True(mainokset.getRewardBasedVideoStatus());
		Assert.Equal(banneri, Tuloste(mainokset.NaytaBanneri).Contains("shown"));
		if (banneri)
		{
			// After the banner is destroyed, making it again reprints HandleAdLoaded, so the test
			// can recreate it.
			mainokset.TuhoaBanneri();
			Assert.Contains("HandleAdLoaded", Tuloste(mainokset.LuoBanneri));
		}
		mainokset.NaytaInterstitiaali();
		// The shown interstitial pays 1000 to a non-premium player and nothing to a premium one,
		// as the data rows give.
		Assert.Equal(palkkio, PlayerPrefs.GetInt("totalMoney"));
	}

	[Fact]
	public void RewardedVideoPaysALotteryPrizeOrOpensGambling()
	{
		Application.LoadLevel("mall");
		AdManager mainokset = Mainokset(0, 0);
		mainokset.NaytaRewardBasedVideo();
		// The prize is drawn from three amounts, so only membership is checked.
		Assert.Contains(PlayerPrefs.GetInt("totalMoney"), new[] { 3000, 5000, 7500 });

		PlayerPrefs.SetInt("totalMoney", 0);
		// A rewarded video requested after the ad is recreated pays nothing here. It stores the
		// current level, "mall" from the LoadLevel above, in FromLevel and loads "gambling".
		mainokset.LuoRewardBasedVideo();
		mainokset.PyydaRewardBasedVideo();
		Assert.Equal(0, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal("mall", PlayerPrefs.GetString("FromLevel"));
		Assert.Equal("gambling", Application.loadedLevelName);
	}

	[Fact]
	public void UnityAdPaysAPrizeAndTheLimiterStaysWithinItsBounds()
	{
		AdManager mainokset = Mainokset(0, 0);
		// The limiter is static and Kohtaus does not reset it, so it is zeroed here; one paid
		// interstitial then raises it to 1.
		AdManager.rajoitin = 0;
		mainokset.PyydaInterstitiaali();
		Assert.Contains(PlayerPrefs.GetInt("totalMoney"), new[] { 3000, 5000, 7500 });
		Assert.Equal(1, AdManager.rajoitin);
		// Seven more requests would carry it to 8, but it stops at maxAdsInARow.
		for (int i = 0; i < 7; i++)
		{
			mainokset.PyydaInterstitiaali();
		}
		Assert.Equal(AdManager.maxAdsInARow, AdManager.rajoitin);

		// NollaaRajoitin follows the MainosRajoite pref. From the cap with the flag at 0 it drops
		// to 6. With the flag at 1 it drops to 4 and keeps the flag, and two more calls reach 0
		// and clear the flag.
		PlayerPrefs.SetInt("MainosRajoite", 0);
		mainokset.NollaaRajoitin();
		Assert.Equal(6, AdManager.rajoitin);
		PlayerPrefs.SetInt("MainosRajoite", 1);
		mainokset.NollaaRajoitin();
		Assert.Equal(4, AdManager.rajoitin);
		Assert.Equal(1, PlayerPrefs.GetInt("MainosRajoite"));
		mainokset.NollaaRajoitin();
		mainokset.NollaaRajoitin();
		Assert.Equal(0, AdManager.rajoitin);
		Assert.Equal(0, PlayerPrefs.GetInt("MainosRajoite"));
	}

	[Fact]
	public void SkippedUnityAdPaysAHundredAndAFailedOneOpensAdFailed()
	{
		Application.LoadLevel("desert");
		AdManager mainokset = Mainokset(0, 0);
		// Skipped pays 100. Failed pays nothing, stores "desert" as FromLevel and loads
		// "adFailed".
		mainokset.gameObject.SendMessage("HandleShowResult", ShowResult.Skipped);
		Assert.Equal(100, PlayerPrefs.GetInt("totalMoney"));
		mainokset.gameObject.SendMessage("HandleShowResult", ShowResult.Failed);
		Assert.Equal(100, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal("desert", PlayerPrefs.GetString("FromLevel"));
		Assert.Equal("adFailed", Application.loadedLevelName);
	}

	[Fact]
	public void SpendingStopsAtZeroAndGainingTellsTheInfoText()
	{
		AdManager mainokset = Mainokset(0, 500);
		mainokset.SpendMoney(200);
		Assert.Equal(300, PlayerPrefs.GetInt("totalMoney"));
		// 400 is more than the 300 held, so the balance is left as it was instead of going below
		// zero.
		mainokset.SpendMoney(400);
		Assert.Equal(300, PlayerPrefs.GetInt("totalMoney"));

		// The manager finds the info text by this object name and sends it the gained amount.
		Ilmoitus ilmoitus = new GameObject("gain_money_complete_ad").AddComponent<Ilmoitus>();
		mainokset.GainMoney(50);
		Assert.Equal(350, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(50, ilmoitus.maara);
	}

	[Fact]
	public void LeavingTheAppThroughAnAdPays()
	{
		AdManager mainokset = Mainokset(0, 0);
		// The handlers ignore their sender here, so null is passed. Leaving the app through the
		// banner pays 2500, and through the interstitial 2000 more (4500 - 2500).
		mainokset.HandleAdLeftApplication(null, EventArgs.Empty);
		Assert.Equal(2500, PlayerPrefs.GetInt("totalMoney"));
		mainokset.HandleInterstitialLeftApplication(null, EventArgs.Empty);
		Assert.Equal(4500, PlayerPrefs.GetInt("totalMoney"));
	}
}
