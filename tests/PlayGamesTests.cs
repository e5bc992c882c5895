/*
 * Tests Play Games sign-in, score reporting and fetching, achievements and the offline vehicle
 * unlocks through GooglePlayManager and its helpers. Kirjaudu clears the registration prefs and
 * builds gpSignIn, whose Start signs in, then returns the manager singleton. Every later call uses
 * that singleton. Results are read from PlayerPrefs, from the text LoadScores2 builds and from
 * console output. The last test points PlayerPrefs at a temporary file to check what a save
 * writes.
 */
using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using Seldetec;
using UnityEngine;
using Xunit;

public class PlayGamesTests : Kohtaus
{
	/// <summary>
	/// Every name whose "&lt;name&gt;Purchased" pref the vehicle tests set, the three bonus
	/// vehicles among them.
	/// </summary>
	static readonly string[] ajoneuvot = { "MUSCLE", "HEARSE", "GROOVEBUS", "RICKSHAW", "VAN", "WAGON", "RV", "SEDAN",
		"RALLY", "PICKUP", "DUMMY", "TRUCK", "BUS", "TROLLEY", "CLASSIC", "PLANE", "BULLDOZER", "MONSTER", "POLICE", "RGBE",
		"TURBO_D", "suburbia", "cemetery", "highway", "square", "oldtown", "desert", "arena", "airport", "SUPER", "beach",
		"ICE CLEANER", "hockey", "SCRAP", "finland", "HEAVY VAN", "trailerpark", "COUPE", "BIG RIG", "MEGA", "SUV", "launchsite" };

	static GooglePlayManager Kirjaudu()
	{
		PlayerPrefs.SetInt("Registered", 0);
		PlayerPrefs.SetString("RecordName", "");
		Lisaa<gpSignIn>();
		return GooglePlayManager.Instance;
	}

	[Fact]
	public void SignInSignOutAndSignInAgain()
	{
		Kirjaudu();
		Assert.Equal(1, PlayerPrefs.GetInt("Registered"));
		// The signed-in name stored as RecordName is Environment.UserName here.
		Assert.Equal(Environment.UserName, PlayerPrefs.GetString("RecordName"));

		CSharpAPIHelper apu = Lisaa<CSharpAPIHelper>();
		// Disconnecting clears Registered and the local user's authentication, and connecting sets
		// Registered back to 1.
		apu.DisConnectFromPlayService();
		Assert.Equal(0, PlayerPrefs.GetInt("Registered"));
		Assert.False(Social.localUser.authenticated);
		apu.ConnectToPlayService();
		Assert.Equal(1, PlayerPrefs.GetInt("Registered"));
	}

	[Fact]
	public void ReportedTimeIsPostedInThousandthsAndFetchedBackAsRank()
	{
		GooglePlayManager peli = Kirjaudu();
		PlayerPrefs.SetFloat("mall_time", 83.457f);
		peli.ReportScore("mall_time");
		// 83.457 seconds is posted as 83457 thousandths to board GPGS_ID_AQ. LoadScores2 renders
		// the board id, the auth result and one "name - value" line for each score.
		Assert.Equal("GPGS_ID_AQ:\nauth ok\n" + Environment.UserName + " - 83457\n", peli.LoadScores2("GPGS_ID_AQ"));

		// Fetch reads back the board that the level's time is submitted to.
		Lisaa<GpReportScoreHelper2>().SubmitScoreByLevelName("mall");
		// lb_helper selects the board Fetch reads. At 0 it reads the global board, which has no
		// entry and gives "#N/A"; the next Fetch reads mall, with rank #1 and the time converted
		// back to seconds. From 5 it wraps to 0.
		PlayerPrefs.SetInt("lb_helper", 0);
		peli.Fetch();
		Assert.Equal("#N/A", PlayerPrefs.GetString("global_rank"));
		peli.Fetch();
		Assert.Equal("#1", PlayerPrefs.GetString("mall_rank"));
		// The time is compared to three decimals, since it goes through thousandths and floats.
		Assert.Equal(83.457f, PlayerPrefs.GetFloat("mall_gc_time"), 3);
		PlayerPrefs.SetInt("lb_helper", 5);
		peli.Fetch();
		Assert.Equal(0, PlayerPrefs.GetInt("lb_helper"));
	}

	[Fact]
	public void LevelTimeIsSubmittedToItsBoard()
	{
		GooglePlayManager peli = Kirjaudu();
		PlayerPrefs.SetFloat("suburbia_time", 61.25f);
		Lisaa<GpReportScoreHelper2>().SubmitScoreByLevelName("suburbia");
		// 61.25 seconds is posted as 61250.
		Assert.EndsWith(" - 61250\n", peli.LoadScores2(Strings.suburbia));
	}

	[Fact]
	public void ScoresAndBoardsNeedASignedInPlayer()
	{
		GooglePlayManager peli = Kirjaudu();
		// A board with no posted scores ends in "scores fail".
		Assert.EndsWith("scores fail", peli.LoadScores2("lap_time"));
		Assert.Contains("leaderboard GPGS_ID_Ag", Tuloste(() => peli.ShowScores("suburbia_time")));
		peli.SignOut();
		// Once signed out, the name line is empty and auth fails.
		Assert.Equal("mall_time:\n\nauth fail\n", peli.LoadScores2("mall_time"));
	}

	[Fact]
	public void BoughtProductUnlocksItsAchievement()
	{
		GooglePlayManager peli = Kirjaudu();
		string id = Strings.GetAchievementID("achievement_muscle");
		Assert.False(peli.CheckAchievement(id));
		Buy.Product("achievement_muscle");
		Assert.True(peli.CheckAchievement(id));

		// The unlocked achievement's id is saved as 1. The unknown id stays at 0.
		peli.CheckAchievementProgress(id);
		peli.CheckAchievementProgress("YOUR_ACHIEVEMENT_ID_CHEERS");
		Assert.Equal(1, PlayerPrefs.GetInt(id));
		Assert.Equal(0, PlayerPrefs.GetInt("YOUR_ACHIEVEMENT_ID_CHEERS"));
	}

	/// <summary>
	/// Rows count the regular vehicles bought: 6 unlocks nothing, 7 unlocks TRUCK, 10 adds PLANE
	/// and 15 adds DUMMY.
	/// </summary>
	[Theory]
	[InlineData(6, 0, 0, 0)]
	[InlineData(7, 1, 0, 0)]
	[InlineData(10, 1, 1, 0)]
	[InlineData(15, 1, 1, 1)]
	public void VehiclesBoughtOfflineUnlockTheBonusVehicles(int ostettuja, int truck, int plane, int dummy)
	{
		// Registered is 0, so the unlocks come from the offline purchase counts.
		PlayerPrefs.SetInt("Registered", 0);
		string[] tavalliset = ajoneuvot.Except(new[] { "TRUCK", "PLANE", "DUMMY" }).ToArray();
		foreach (string nimi in ajoneuvot)
		{
			// The first ostettuja regular names are marked bought. Every other name, the bonus
			// ones included (index -1), is set to 0.
			PlayerPrefs.SetInt(nimi + "Purchased", Array.IndexOf(tavalliset, nimi) is int i && i >= 0 && i < ostettuja ? 1 : 0);
		}
		Lisaa<AchievementHaistelija>();
		Assert.Equal(new[] { truck, plane, dummy }, new[] { "TRUCK", "PLANE", "DUMMY" }.Select(n => PlayerPrefs.GetInt(n + "Purchased")));
	}

	[Fact]
	public void AchievementsOfASignedInPlayerMarkTheirVehiclesBought()
	{
		// Earned in an earlier session: the platform keeps them while the player is away.
		PlayGamesPlatform.Activate();
		Social.localUser.Authenticate(ok => { });
		Social.ReportProgress("GPGS_ID_UQ", 100, ok => { });
		Social.ReportProgress("GPGS_ID_TQ", 100, ok => { });
		PlayGamesPlatform.Instance.SignOut();
		foreach (string nimi in ajoneuvot)
		{
			PlayerPrefs.SetInt(nimi + "Purchased", 0);
		}
		PlayerPrefs.SetInt("SeldetecPremium", 0);

		Kirjaudu();
		Lisaa<AchievementHaistelija>();
		// The earned achievements mark MUSCLE bought and turn premium on, while HEARSE stays
		// unbought.
		Assert.Equal(1, PlayerPrefs.GetInt("MUSCLEPurchased"));
		Assert.Equal(0, PlayerPrefs.GetInt("HEARSEPurchased"));
		Assert.Equal(1, PlayerPrefs.GetInt("SeldetecPremium"));
	}

	[Theory]
	[InlineData("mall_time", Strings.mall)]
	[InlineData("pizza_time", "")]
	public void BoardNamesMapToTheirIds(string nimi, string id)
	{
		// A name with no board maps to the empty string.
		Assert.Equal(id, Strings.ConvertToID(nimi));
	}

	[Theory]
	[InlineData("achievement_muscle", "YOUR_ACHIEVEMENT_ID_MUSCLE")]
	[InlineData("achievement_pizza", "")]
	public void AchievementNamesMapToTheirIds(string nimi, string id)
	{
		// An unknown achievement name maps to the empty string.
		Assert.Equal(id, Strings.GetAchievementID(nimi));
	}

	[Fact]
	public void SaveButtonRestoresTimeAndSavesThePrefs()
	{
		string tiedosto = Path.GetTempFileName();
		// PLAYERPREFS_FILE redirects where the prefs are saved. The finally block clears it and
		// deletes the file so that later tests don't write there.
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", tiedosto);
		try
		{
			// A time scale of 0 stands for a paused game, and the click must restore it to 1.
			Time.timeScale = 0f;
			PlayerPrefs.SetInt("totalMoney", 4321);
			Lisaa<buttonSave>(b => b.materials = new[] { new Material() }).gameObject.SendMessage("Click");
			Assert.Equal(1f, Time.timeScale);
			// The saved file holds a tab-separated line of key, i and value for the int pref.
			Assert.Contains("totalMoney\ti\t4321", File.ReadAllLines(tiedosto));
		}
		finally
		{
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", null);
			File.Delete(tiedosto);
		}
	}
}
