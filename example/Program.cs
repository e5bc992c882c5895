// Does the engine's part for the game's scripts: builds the first scene, wakes and starts it, then
// sends each line of standard input, "<object> <message> [argument]", to that object as a tap or
// another script would, and prints the loaded level and every label after it.
using System;
using Seldetec;
using UnityEngine;

class Program
{
	static void Main()
	{
		GameObject prefab = new GameObject("GameManager");
		prefab.AddComponent<GameManager>();
		UnityEngine.Object.Destroy(prefab); // a prefab is an asset, not an object of the scene

		Lisaa<AdManager>();
		Lisaa<Loader>().gameManager = prefab;
		Lisaa<GameCenterInit>();
		Lisaa<gpSignIn>();
		Lisaa<CSharpAPIHelper>();
		Lisaa<AchievementHaistelija>();
		Lisaa<CurrentCreditsCS>();
		Lisaa<GpReportScoreHelper2>();
		Lisaa<buttonLanguage>();
		Lisaa<buttonGoToCS>();
		Lisaa<buttonMusicVolumeCS>();
		Lisaa<buttonSFXVolumeCS>();
		Lisaa<buttonQualityCS>();
		Lisaa<buttonWeatherCS>();
		Lisaa<buttonSave>();

		Kaikille("Awake");
		Kaikille("Start");

		string rivi;
		while ((rivi = Console.ReadLine()) != null)
		{
			string[] osat = rivi.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (osat.Length < 2)
			{
				continue;
			}
			GameObject kohde = GameObject.Find(osat[0]);
			if (kohde == null)
			{
				Console.WriteLine("no object " + osat[0]);
				continue;
			}
			if (osat.Length == 2)
			{
				kohde.SendMessage(osat[1]);
			}
			else
			{
				kohde.SendMessage(osat[1], int.TryParse(osat[2], out int luku) ? luku : (object)osat[2]);
			}
			Kaikille("Update");
			Console.WriteLine("level: " + Application.loadedLevelName);
			foreach (TextMesh teksti in UnityEngine.Object.FindObjectsOfType<TextMesh>())
			{
				Console.WriteLine(teksti.name + ": " + teksti.text);
			}
		}
	}

	/// <summary>
	/// One object named after its script; a label, a renderer, a sound and two materials where the
	/// script has fields for them, as the scene serializes them.
	/// </summary>
	static T Lisaa<T>() where T : MonoBehaviour, new()
	{
		GameObject go = new GameObject(typeof(T).Name);
		T skripti = go.AddComponent<T>();
		go.AddComponent<Renderer>().material = new Material();
		go.AddComponent<AudioSource>();
		typeof(T).GetField("teksti")?.SetValue(skripti, go.AddComponent<TextMesh>());
		typeof(T).GetField("materials")?.SetValue(skripti, new[] { new Material(), new Material() });
		return skripti;
	}

	static void Kaikille(string viesti)
	{
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
		{
			go.SendMessage(viesti, SendMessageOptions.DontRequireReceiver);
		}
	}
}
