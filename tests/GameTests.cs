/*
 * Tests GameManager's lifecycle through Loader, and the triangle helpers in Tools and Edge. Peli
 * seeds the ad prefs and builds an AdManager before the GameManager, because game over and restart
 * drive the banner and interstitial. Scores and kill counts are read both from fields and from
 * PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class GameTests : Kohtaus
{
	static GameManager Peli()
	{
		PlayerPrefs.SetInt("SeldetecPremium", 0);
		PlayerPrefs.SetInt("totalMoney", 0);
		Lisaa<AdManager>();
		return Lisaa<GameManager>();
	}

	[Fact]
	public void LoaderMakesTheGameManagerOnceAndRestartsIt()
	{
		PlayerPrefs.SetInt("SeldetecPremium", 0);
		Lisaa<AdManager>();
		// The template is destroyed, so the scene's only "GameManager" object is the one the
		// Loader makes, which Find must return.
		GameObject prefab = new GameObject("GameManager");
		prefab.AddComponent<GameManager>();
		Object.Destroy(prefab);

		Lisaa<Loader>(l => l.gameManager = prefab);
		GameManager peli = GameManager.Instance;
		Assert.Same(peli, GameObject.Find("GameManager").GetComponent<GameManager>());
		peli.lapCount = 3;
		peli.restart = true;

		// A second Loader finds the existing instance. It makes no copy, and it resets lapCount
		// and restart.
		Lisaa<Loader>(l => l.gameManager = prefab);
		Assert.Same(peli, GameManager.Instance);
		Assert.Single(Object.FindObjectsOfType<GameManager>());
		Assert.Equal(0, peli.lapCount);
		Assert.False(peli.restart);
	}

	[Fact]
	public void ARunKeepsScoreKillsAndLaps()
	{
		GameManager peli = Peli();
		peli.Add(5);
		peli.Minus(2);
		Assert.Equal(3, peli.score);

		PlayerPrefs.SetInt("ZombieKillCount", 10);
		for (int i = 0; i < 3; i++)
		{
			// Each ZombieScore(1) adds one to the saved kill count and one second to time: 10 + 3
			// = 13 kills and 3f seconds.
			peli.ZombieScore(1);
		}
		Assert.Equal(13, PlayerPrefs.GetInt("ZombieKillCount"));
		Assert.Equal(3f, peli.time);
		peli.Reset();
		Assert.Equal(0, peli.score + peli.zombiescore);

		PlayerPrefs.DeleteKey("FullLap");
		PlayerPrefs.DeleteKey("TrackMaster");
		// Lap(1) on a fresh key sets FullLap. Lap(3) leaves TrackMaster unset, and a later Lap(1)
		// sets it.
		peli.Lap(1);
		Assert.Equal(1, PlayerPrefs.GetInt("FullLap"));
		peli.Lap(3);
		Assert.False(PlayerPrefs.HasKey("TrackMaster"));
		peli.Lap(1);
		Assert.Equal(1, PlayerPrefs.GetInt("TrackMaster"));
	}

	[Fact]
	public void EveryThirteenthGameOverShowsAnInterstitialOnRestart()
	{
		GameManager peli = Peli();
		// The first game over prints "shown" for the banner. The loop brings the count to 12 game
		// overs with no ad, and the 13th sets adTime.
		Assert.Contains("shown", Tuloste(peli.GameOver));
		for (int i = 1; i < 12; i++)
		{
			peli.GameOver();
		}
		Assert.False(peli.adTime);
		peli.GameOver();
		Assert.True(peli.adTime);

		// Restart clears adTime, sets restart and shows the interstitial, which pays 1000.
		peli.Restart();
		Assert.False(peli.adTime);
		Assert.True(peli.restart);
		Assert.Equal(1000, PlayerPrefs.GetInt("totalMoney"));
	}

	/// <summary>
	/// Triangle (0,0,0), (2,0,0), (0,2,0) lies in the z = 0 plane. A point on an edge, (1,0),
	/// counts as inside, and (0.25,0.25,5), five units off the plane, still counts as inside.
	/// </summary>
	[Theory]
	[InlineData(0.5f, 0.5f, 0, true)]
	[InlineData(1, 0, 0, true)]
	[InlineData(2, 2, 0, false)]
	[InlineData(0.25f, 0.25f, 5, true)]
	public void PointIsInsideTriangle(float x, float y, float z, bool sisalla)
	{
		Vector3 piste = new Vector3(x, y, z);
		Vector3 a = new Vector3(0, 0, 0), b = new Vector3(2, 0, 0), c = new Vector3(0, 2, 0);
		Assert.Equal(sisalla, Tools.IsPointInsideTriangle(ref piste, ref a, ref b, ref c));
	}

	[Fact]
	public void ReversedNormalOrBrokenTriangleHasNothingInside()
	{
		Vector3 piste = new Vector3(0.5f, 0.5f, 0), a = new Vector3(0, 0, 0), b = new Vector3(2, 0, 0), c = new Vector3(0, 2, 0);
		Vector3 kaannetty = new Vector3(0, 0, -1), suora = new Vector3(4, 0, 0);
		// Passing the normal (0,0,-1), which is reversed for this winding, makes even an inner
		// point fail.
		Assert.False(Tools.IsPointInsideTriangle(ref piste, ref a, ref b, ref c, ref kaannetty));
		// The point a, the corner a, b and (4,0,0) all lie on the x axis, so the triangle is
		// degenerate and nothing is inside.
		Assert.False(Tools.IsPointInsideTriangle(ref a, ref a, ref b, ref suora));
		// An Edge's line is b minus a, here (2,0,0).
		Assert.Equal(new Vector3(2, 0, 0), new Edge(new Point { position = a }, new Point { position = b }).line);
	}
}
