using System;
using System.IO;
using System.Reflection;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The game keeps its state in statics (singletons, PlayerPrefs), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for a test: each test starts from an empty scene with no singletons, and
/// its objects are made as a scene would serialize them, then woken and started.
/// </summary>
public abstract class Kohtaus
{
	protected Kohtaus()
	{
		foreach (GameObject o in UnityEngine.Object.FindObjectsOfType<GameObject>())
		{
			UnityEngine.Object.Destroy(o);
		}
		AdManager.Instance = null;
		GameManager.Instance = null;
		Social.Active = null;
		foreach (Type t in new[] { typeof(RewardBasedVideoAd), typeof(GooglePlayManager), typeof(PlayGamesPlatform) })
		{
			t.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}
	}

	/// <summary>
	/// A GameObject named after its script, with a label, a renderer, a sound and two materials
	/// where the script has fields for them; the rest of its fields set as the scene gives them, then
	/// woken and started.
	/// </summary>
	protected static T Lisaa<T>(Action<T> kentat = null) where T : MonoBehaviour, new()
	{
		GameObject go = new GameObject(typeof(T).Name);
		T skripti = go.AddComponent<T>();
		go.AddComponent<Renderer>().material = new Material();
		go.AddComponent<AudioSource>();
		typeof(T).GetField("teksti")?.SetValue(skripti, go.AddComponent<TextMesh>());
		typeof(T).GetField("materials")?.SetValue(skripti, new[] { new Material(), new Material() });
		kentat?.Invoke(skripti);
		go.SendMessage("Awake", SendMessageOptions.DontRequireReceiver);
		go.SendMessage("Start", SendMessageOptions.DontRequireReceiver);
		return skripti;
	}

	/// <summary>What the action prints.</summary>
	protected static string Tuloste(Action toiminto)
	{
		TextWriter vanha = Console.Out;
		StringWriter uusi = new StringWriter();
		Console.SetOut(uusi);
		try
		{
			toiminto();
		}
		finally
		{
			Console.SetOut(vanha);
		}
		return uusi.ToString();
	}
}
