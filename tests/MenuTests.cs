/*
 * Tests the menu buttons and the credits label. Each is built with Lisaa, with fields set before
 * Awake, then driven by sending Click and Update as the engine would. The Language pref selects
 * the text, with 0 giving the English labels and 5 the Finnish ones in these tests. Results are
 * read from each button's label, PlayerPrefs, the loaded level, QualitySettings and AudioListener.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : Kohtaus
{
	[Theory]
	[InlineData(0, "CURRENT CREDITS: 250")]
	[InlineData(5, "NYKYISET KREDIITIT: 250")]
	public void CreditsLabelIsInTheChosenLanguage(int kieli, string odotettu)
	{
		// Row 0 expects the English label and row 5 the Finnish one.
		PlayerPrefs.SetInt("Language", kieli);
		PlayerPrefs.SetInt("totalMoney", 250);
		CurrentCreditsCS krediitit = Lisaa<CurrentCreditsCS>();
		// The label is written in Update, so Update is sent before the text is read.
		krediitit.gameObject.SendMessage("Update");
		Assert.Equal(odotettu, krediitit.teksti.text);
	}

	/// <summary>Stands for the music player, the object tagged "Audio".</summary>
	class Soitin : MonoBehaviour
	{
		/// <summary>
		/// Counts the SetVolume messages the music button sends to the object tagged "Audio".
		/// </summary>
		public int kertaa;
		void SetVolume() { kertaa++; }
	}

	/// <summary>
	/// StartNumber picks the next level: 1 goes to "title" and 3 to "rate".
	/// </summary>
	[Theory]
	[InlineData(1, "title")]
	[InlineData(3, "rate")]
	public void LanguageButtonSavesItsLanguageOnceAndMovesOn(int kaynnistys, string taso)
	{
		PlayerPrefs.SetInt("Language", 0);
		PlayerPrefs.SetInt("StartNumber", kaynnistys);
		// The language is set in Lisaa's callback, so it is in place before Awake and Start run.
		buttonLanguage nappi = Lisaa<buttonLanguage>(b => b.kielivalinta = buttonLanguage.Kieli.finnish);
		nappi.gameObject.SendMessage("Click");
		Assert.Equal(5, PlayerPrefs.GetInt("Language"));
		Assert.Equal(taso, Application.loadedLevelName);

		// In the "game" level a click leaves Language at 0 and loads no other level.
		PlayerPrefs.SetInt("Language", 0);
		Application.LoadLevel("game");
		nappi.gameObject.SendMessage("Click");
		Assert.Equal(0, PlayerPrefs.GetInt("Language"));
		Assert.Equal("game", Application.loadedLevelName);
	}

	/// <summary>
	/// The label in whole percents: this runtime prints a float such as 0.6f * 100f in full
	/// (60.000004) where the engine's runtime prints 60.
	/// </summary>
	static string Kokonaisin(string teksti)
	{
		// Each decimal number is rounded, so "60.000004%" becomes "60%". The invariant culture
		// makes "." parse as the decimal point whatever the machine's locale.
		return Regex.Replace(teksti, @"\d+\.\d+", m => Math.Round(double.Parse(m.Value, System.Globalization.CultureInfo.InvariantCulture)).ToString());
	}

	[Fact]
	public void VolumeButtonsStepFromOffToFullAndBack()
	{
		PlayerPrefs.SetInt("Language", 0);
		// Both volumes start at 0, so both labels read OFF after Start.
		PlayerPrefs.SetFloat("MusicVolume", 0f);
		PlayerPrefs.SetFloat("SFXVolume", 0f);
		GameObject audio = new GameObject("Audio");
		audio.tag = "Audio";
		Soitin soitin = audio.AddComponent<Soitin>();
		// Each button is given one material in place of the two that Lisaa sets.
		buttonMusicVolumeCS musiikki = Lisaa<buttonMusicVolumeCS>(b => b.materials = new[] { new Material() });
		buttonSFXVolumeCS tehosteet = Lisaa<buttonSFXVolumeCS>(b => b.materials = new[] { new Material() });
		Assert.Equal("MUSIC: OFF", musiikki.teksti.text);
		Assert.Equal("SFX: OFF", tehosteet.teksti.text);
		// Each click steps the volume by 20%, and the click after 100% wraps to OFF, so six clicks
		// walk the full cycle.
		foreach (string odotettu in new[] { "20%", "40%", "60%", "80%", "100%", "OFF" })
		{
			musiikki.gameObject.SendMessage("Click");
			tehosteet.gameObject.SendMessage("Click");
			musiikki.gameObject.SendMessage("Update");
			tehosteet.gameObject.SendMessage("Update");
			Assert.Equal("MUSIC: " + odotettu, Kokonaisin(musiikki.teksti.text));
			Assert.Equal("SFX: " + odotettu, Kokonaisin(tehosteet.teksti.text));
			// The SFX volume is the one applied to AudioListener.volume.
			Assert.Equal(PlayerPrefs.GetFloat("SFXVolume"), AudioListener.volume);
		}
		// One SetVolume for each of the six music clicks.
		Assert.Equal(6, soitin.kertaa);
	}

	[Fact]
	public void ShadowAndWeatherButtonsToggle()
	{
		PlayerPrefs.SetInt("Language", 0);
		PlayerPrefs.SetInt("WeatherChanges", 0);
		// Quality level 0 reads as shadows off. A click moves it to 1, and the next back to 0.
		QualitySettings.SetQualityLevel(0, true);
		buttonQualityCS varjot = Lisaa<buttonQualityCS>(b => b.materials = new[] { new Material() });
		buttonWeatherCS saa = Lisaa<buttonWeatherCS>(b => b.materials = new[] { new Material() });
		Assert.Equal("SHADOWS: OFF", varjot.teksti.text);
		Assert.Equal("WEATHER: OFF", saa.teksti.text);

		varjot.gameObject.SendMessage("Click");
		saa.gameObject.SendMessage("Click");
		Assert.Equal("SHADOWS: ON", varjot.teksti.text);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Assert.Equal("WEATHER: ON", saa.teksti.text);
		Assert.Equal(1, PlayerPrefs.GetInt("WeatherChanges"));

		varjot.gameObject.SendMessage("Click");
		saa.gameObject.SendMessage("Click");
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.Equal(0, PlayerPrefs.GetInt("WeatherChanges"));
	}

	[Fact]
	public void GoToButtonShowsLoadingAndHidesTheBannerOnTheWayToTitle()
	{
		PlayerPrefs.SetInt("Language", 5);
		PlayerPrefs.SetInt("SeldetecPremium", 0);
		// An AdManager is needed so that the click can hide its banner, which prints "hidden".
		Lisaa<AdManager>();
		buttonGoToCS nappi = Lisaa<buttonGoToCS>(b => { b.whereTo = "title"; b.materials = new[] { new Material() }; });
		// Language 5 gives the Finnish labels. On click the label switches to LADATAAN before
		// "title" is loaded.
		Assert.Equal("LOPETA", nappi.teksti.text);
		Assert.Contains("hidden", Tuloste(() => nappi.gameObject.SendMessage("Click")));
		Assert.Equal("LADATAAN", nappi.teksti.text);
		Assert.Equal("title", Application.loadedLevelName);
	}
}
